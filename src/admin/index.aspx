<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.index" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>网站管理后台</title></head>
<body>
<h1>网站管理后台 <a href="/admin/logout.aspx">退出</a></h1>
<table><tr><td valign="top" width="180">
<ul>
<li><a href="center.aspx" target="main">后台首页</a></li>
<li>产品与案例
<ul><li><a href="Cgal/prolist.aspx" target="main">产品列表</a></li><li><a href="Cgal/addcgal.aspx" target="main">添加产品</a></li>
<li><a href="Cgal/cgalproclass.aspx" target="main">产品分类</a></li><li><a href="Cgal/addcgalproclass.aspx" target="main">添加分类</a></li></ul></li>
<li>新闻
<ul><li><a href="news/list.aspx" target="main">新闻列表</a></li><li><a href="news/addnews.aspx" target="main">添加新闻</a></li>
<li><a href="news/newclass.aspx" target="main">新闻分类</a></li><li><a href="news/addnewclass.aspx" target="main">添加新闻分类</a></li>
<li><a href="news/tag.aspx" target="main">标签</a></li></ul></li>
<li>单页
<ul><li><a href="spage/list.aspx" target="main">单页列表</a></li><li><a href="spage/proclass.aspx" target="main">单页分类</a></li></ul></li>
<li>视频
<ul><li><a href="video/list.aspx" target="main">视频列表</a></li><li><a href="video/videolist.aspx" target="main">视频管理</a></li>
<li><a href="video/add.aspx" target="main">添加视频</a></li><li><a href="video/cgalproclass.aspx" target="main">视频分类</a></li>
<li><a href="video/addcgalproclass.aspx" target="main">添加视频分类</a></li></ul></li>
<li>留言
<ul><li><a href="mess/mess.aspx" target="main">留言</a></li><li><a href="mess/order.aspx" target="main">订单</a></li>
<li><a href="mess/nomess.aspx" target="main">未读留言</a></li></ul></li>
<li>焦点图
<ul><li><a href="webimg/imglist.aspx" target="main">焦点图列表</a></li><li><a href="webimg/addimg.aspx" target="main">添加焦点图</a></li></ul></li>
<li>链接
<ul><li><a href="link/list.aspx" target="main">友情链接</a></li><li><a href="link/add.aspx" target="main">添加链接</a></li>
<li><a href="link/Sitemap.aspx" target="main">网站地图</a></li><li><a href="link/addeditsitemap.aspx" target="main">添加网站地图</a></li></ul></li>
<li>其他
<ul><li><a href="other/Areaweb.aspx" target="main">地区网站</a></li><li><a href="other/weblist.aspx" target="main">网站列表</a></li>
<li><a href="phoneweb/phoneweb.aspx" target="main">手机网站</a></li><li><a href="loginlog/loginlog.aspx" target="main">登录日志</a></li></ul></li>
</ul>
</td><td valign="top"><iframe name="main" src="center.aspx" width="900" height="700" frameborder="0"></iframe></td></tr></table>
</body>
</html>
