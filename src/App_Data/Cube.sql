-- Cube 数据库，SQL Server 建表脚本
create table Users
(
    Users_ID int identity(1,1) primary key,
    Users_AccountNumber nvarchar(50) not null,
    Users_Pwd nvarchar(50) not null,
    Users_Nickname nvarchar(50),
    Users_Img nvarchar(200),
    User_introduction nvarchar(200)
);

create table Label_user
(
    UserID int not null,
    user_interest nvarchar(50)
);

create table Article
(
    Article_ID int identity(1,1) primary key,
    Article_type nvarchar(20),
    Article_img nvarchar(200),
    Article_title nvarchar(100),
    Article_Good int,
    Article_Reprint int,
    Article_Comment int,
    Users_ID int,
    Article_State int,
    ArticleCountent_text nvarchar(4000)
);

create table Comment
(
    Comment_ID int identity(1,1) primary key,
    Article_ID int,
    Users_ID int,
    Comment_Content nvarchar(1000)
);

create table Collections
(
    Collections_ID int identity(1,1) primary key,
    Collections_Img nvarchar(200),
    Collections_Name nvarchar(50),
    Collections_Introduce nvarchar(200),
    Users_ID int,
    Collections_Label nvarchar(50)
);

create table Collectionsabout
(
    Collections_ID int,
    Article_ID int
);

create table FollowArticle
(
    Users_LikeID int,
    Users_LikeArticleID int
);

create table PrivateLetter
(
    PrivateLetter_ID int identity(1,1) primary key,
    PrivateLetter_ReceiveID int,
    PrivateLetter_SendID int,
    PrivateLetter_Content nvarchar(1000)
);
