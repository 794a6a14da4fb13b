<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.video.add" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>添加视频</title></head>
<body>
<h2>添加视频</h2>
<form method="post">
<p>标题 <input name="Videotitle" /></p>
<p>分类 <select name="V_class"><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"><%: i.Text %></option><% } %></select></p>
<p>地址 <input name="V_url" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
