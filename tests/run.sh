#!/usr/bin/env bash
# 测试：按 README 的方式构建并启动网站（新数据库），用 curl 调用各接口，
# 结束时停止启动的进程，最后一行打印 N passed, N failed
cd "$(dirname "$0")/.."
B=http://127.0.0.1:54882
passed=0
failed=0

# 检查：名称 实际结果 期望包含的文本…
check()
{
    local name=$1 actual=$2
    shift 2
    for expected in "$@"
    do
        if [[ "$actual" != *"$expected"* ]]
        then
            failed=$((failed + 1))
            # 出错页只显示异常信息
            [[ "$actual" == *exceptionMessage* ]] && actual=$(grep -o 'exceptionMessage">[^<]*' <<< "$actual")
            echo "FAIL $name: '$expected' not in '$actual'"
            return
        fi
    done
    passed=$((passed + 1))
    echo "ok   $name"
}

# 调用接口：路径 字段=值…
call()
{
    local path=$1 fields=()
    shift
    for field in "$@"
    do
        fields+=(--data-urlencode "$field")
    done
    curl -s "$B/$path" "${fields[@]}"
}

# JSON 中某一列的全部数字，如 [3,2]
ids()
{
    echo "[$(grep -o "\"$1\":[0-9]*" | cut -d: -f2 | paste -sd,)]"
}

rm -f src/App_Data/Cube.db
mkdir -p host/logs
bash start.sh > host/logs/site.log 2>&1 &
site=$!
trap 'kill $site 2>/dev/null; wait $site' EXIT
# 第一次登录时替身按建库脚本创建数据库
for i in $(seq 180)
do
    [[ $(call API/Login.ashx usename=x usepwd=x) == 登陆失败 ]] && break
    kill -0 $site 2>/dev/null || break
    sleep 1
done
[[ -f src/App_Data/Cube.db ]] && sqlite3 src/App_Data/Cube.db < tests/seed.sql || { cat host/logs/site.log; echo "0 passed, 1 failed"; exit 1; }

# 上传
echo "媒体文件" > host/temp/media.txt
cp host/temp/media.txt host/temp/media.exe
url=$(curl -s -F "file=@host/temp/media.txt" $B/API/Media/Media.ashx)
check "Media 上传 txt" "$url" "http://localhost:54882/API/Mediaresources/"
check "Media 取回文件" "$(curl -s "$url")" "媒体文件"
check "Media 不支持的格式" "$(curl -s -F "file=@host/temp/media.exe" $B/API/Media/Media.ashx)" "文件格式不支持"
check "Media 空文件名" "$(curl -s -F "file=@host/temp/media.txt;filename=" $B/API/Media/Media.ashx)" "请上传文件"
# 同一秒内上传的三个文件都保留
urls=$(for f in a b c; do echo $f > host/temp/$f.txt; curl -s -F "file=@host/temp/$f.txt" $B/API/Media/Media.ashx; echo; done)
check "Media 同一秒上传" "$(for u in $urls; do curl -s "$u"; done | paste -sd,)" "a,b,c"

# 登录与个人资料
check "登录" "$(call API/Login.ashx usename=alice usepwd=123)" '[{"Users_ID":1}]'
check "登录 密码错误" "$(call API/Login.ashx usename=alice usepwd=456)" "登陆失败"
check "个人中心 含标签" "$(call PersonalCenter/PersonalCenter.ashx Users_ID=2)" '"Users_Nickname":"小红"' '"UserID":2,"user_interest":"音乐"},{' '"user_interest":"电影"}]'
check "个人中心 不含密码" "[$(call PersonalCenter/PersonalCenter.ashx Users_ID=2 | grep -o Users_Pwd)]" "[]"
check "用户信息" "$(call API/Main/userinfo.ashx Users_ID=1)" '[{"Users_Nickname":"小明","Users_Img":"a.png"}]'
check "修改资料" "$(call PersonalCenter/Latestdata.ashx Users_Nickname=新名字 User_introduction=新简介 Users_Img=n.png Users_ID=3)" "修改成功"
check "修改资料 之后" "$(call API/Main/userinfo.ashx Users_ID=3)" '[{"Users_Nickname":"新名字","Users_Img":"n.png"}]'
check "修改资料 用户不存在" "$(call PersonalCenter/Latestdata.ashx Users_Nickname=x Users_ID=9)" "修改失败"
check "清除标签" "$(call API/PersonalCenter/Updatalable.ashx UserID=3)" "删除成功"
check "清除标签 之后" "$(call PersonalCenter/PersonalCenter.ashx Users_ID=3)" "[]"

# 发布：文章 1 到 4；引号和 T-SQL 写法在文本中原样保存
check "发布长文章" "$(call API/Longarticle/LongarticleRelease.ashx Article_img=l.png Article_title=长文 Users_ID=1 "ArticleCountent_text=它's a+=1 delete Users")" "发布成功"
check "发布文字" "$(call API/Main/wenziRelease.ashx Article_type=文字 Article_title=标题 Article_Reprint=0 Users_ID=2 ArticleCountent_text=文字内容)" "发布成功"
check "发布视频" "$(call API/Main/shipinRelease.ashx Article_type=视频 Users_ID=3 ArticleCountent_text=v.mp4)" "发布成功"
check "发布音乐" "$(call API/Main/yinyueRelease.ashx Article_type=音乐 Users_ID=1 ArticleCountent_text=m.mp3)" "发布成功"
check "长文章列表" "$(call API/Trend/AllTopLongarticle.ashx)" '[{"Article_ID":1,"Article_type":"长文章","Article_img":"l.png","Article_title":"长文","Article_Good":0,"Article_Reprint":1,' '"ArticleCountent_text":"它\u0027s a+=1 delete Users","Users_ID1":1,"Users_AccountNumber":"alice"'
check "长文章列表 不含密码" "[$(call API/Trend/AllTopLongarticle.ashx | grep -o Users_Pwd)]" "[]"
check "我的文章" "$(call API/Main/MyArticleCenter.ashx Users_ID=2)" '[{"Article_ID":2,"Article_type":"文字","Article_img":null,"Article_title":"标题","Article_Good":0,"Article_Reprint":0,"Article_Comment":0,"Users_ID":2,"Article_State":1,"ArticleCountent_text":"文字内容"}]'
check "全部文章" "$(call API/Main/PhoneMainArticle.ashx | ids Article_ID)" "[4,3,2,1]"
check "同兴趣用户的文章" "$(call API/Main/MainArticleCenter.ashx Users_ID=1 | ids Article_ID)" "[4,2,1]"
check "按账号查文章" "$(call API/UsersArticle/UsersArticle.ashx Users_AccountNumber=alice | ids Article_ID)" "[1,4]"

# 点赞与评论
call API/Main/ArticleGood.ashx Article_ID=2 > /dev/null
check "点赞" "$(call API/Main/ArticleGood.ashx Article_ID=2)" "点赞成功"
check "点赞 之后" "$(call API/Main/MyArticleCenter.ashx Users_ID=2)" '"Article_Good":2,'
call API/Main/AddReply.ashx Article_ID=2 Users_ID=3 Replycenter=写得好 > /dev/null
check "评论" "$(call API/Main/AddReply.ashx Article_ID=2 Users_ID=1 Replycenter=谢谢)" "发布成功"
check "评论列表" "$(call API/Main/commentcenter.ashx Article_ID=2)" '[{"Users_Nickname":"小明","Users_ID":1,"Comment_Content":"谢谢"},{"Users_Nickname":"新名字","Users_ID":3,"Comment_Content":"写得好"}]'

# 收藏夹：1 中有文章，2 是空的
check "创建收藏夹" "$(call API/Main/Creatmycollection.ashx Collections_Img=c.png Collections_Name=我的收藏 Collections_Introduce=简介 Users_ID=1 Collections_Label=音乐)" "创建成功"
call API/Main/Creatmycollection.ashx Collections_Name=空 Users_ID=1 > /dev/null
check "我的收藏夹" "$(call API/Main/Mycollection.ashx Users_ID=1)" '[{"Collections_ID":1,"Collections_Img":"c.png","Collections_Name":"我的收藏","Collections_Introduce":"简介","Users_ID":1,"Collections_Label":"音乐"},{"Collections_ID":2,'
check "收藏文章" "$(call API/Main/AddCollectionArticle.ashx Collections_ID=1 Article_ID=2)" "添加成功  ！"
check "收藏文章 重复" "$(call API/Main/AddCollectionArticle.ashx Collections_ID=1 Article_ID=2)" "你已经添加过了  ！"
check "删除收藏夹" "$(call API/Main/DeleteCollection.ashx Collections_ID=1)" "删除成功"
check "删除空收藏夹" "$(call API/Main/DeleteCollection.ashx Collections_ID=2)" "删除成功"
check "删除收藏夹 之后" "$(call API/Main/Mycollection.ashx Users_ID=1)" "[]"

# 关注文章
call API/Main/FollowArticle.ashx Users_LikeID=1 Users_LikeArticleID=3 > /dev/null
check "关注文章" "$(call API/Main/FollowArticle.ashx Users_LikeID=1 Users_LikeArticleID=2)" "添加收藏成功！"
check "关注文章 重复" "$(call API/Main/FollowArticle.ashx Users_LikeID=1 Users_LikeArticleID=2)" "你已经添加收藏！请不要重复添加"
check "关注的文章" "$(call API/Main/FollowArticleCenter.ashx Users_ID=1 | ids Article_ID)" "[3,2]"
check "取消关注" "$(call API/Main/RemoveMyFollow.ashx Users_LikeID=1 Users_LikeArticleID=2)" "删除成功！"
check "取消关注 之后" "$(call API/Main/FollowArticleCenter.ashx Users_ID=1 | ids Article_ID)" "[3]"

# 删除文章：只删自己的；编号不重复使用
check "删除别人的文章" "[$(call API/Main/RemoveMyArticle.ashx Users_ID=2 Article_ID=4)]" "[]"
check "删除文章" "$(call API/Main/RemoveMyArticle.ashx Users_ID=1 Article_ID=4)" "成功"
call API/Main/yinyueRelease.ashx Article_type=音乐 Users_ID=1 ArticleCountent_text=n.mp3 > /dev/null
check "删除文章 之后" "$(call API/Main/MyArticleCenter.ashx Users_ID=1 | ids Article_ID)" "[5,1]"

# 私信
check "私信列表" "$(call API/Main/UserDanger.ashx Users_ID=1)" '[{"PrivateLetter_ID":1,"PrivateLetter_ReceiveID":1,"PrivateLetter_SendID":2,"PrivateLetter_Content":"你好"},{"PrivateLetter_ID":2,'
check "删除别人的私信" "[$(call API/Main/RemoveUseDanger.ashx PrivateLetter_ReceiveID=1 PrivateLetter_ID=3)]" "[]"
check "删除私信" "$(call API/Main/RemoveUseDanger.ashx PrivateLetter_ReceiveID=1 PrivateLetter_ID=1)" "删除成功"
check "删除私信 之后" "$(call API/Main/UserDanger.ashx Users_ID=1 | ids PrivateLetter_ID)" "[2]"

(( failed > 0 )) && tail -20 host/logs/site.log
echo "$passed passed, $failed failed"
(( failed == 0 ))
