-- 测试数据：没有接口会创建用户、标签和私信
insert into Users(Users_AccountNumber, Users_Pwd, Users_Nickname, Users_Img, User_introduction) values
('alice', '123', '小明', 'a.png', '喜欢音乐'),
('bob', '456', '小红', 'b.png', '音乐和电影'),
('carol', '789', '小刚', 'c.png', '体育');
insert into Label_user(UserID, user_interest) values (1, '音乐'), (2, '音乐'), (2, '电影'), (3, '体育');
insert into PrivateLetter(PrivateLetter_ReceiveID, PrivateLetter_SendID, PrivateLetter_Content) values
(1, 2, '你好'), (1, 3, '在吗'), (2, 1, '收到');
