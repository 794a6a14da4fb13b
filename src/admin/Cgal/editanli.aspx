<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.Cgal.editanli" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>修改产品</title></head>
<body>
<h2>修改产品</h2>
<% if (anli != null) { %><form method="post">
<input type="hidden" name="id" value="<%: anli.ID %>" />
<p>标题 <input name="C_com" value="<%: anli.C_com %>" /></p>
<p>分类 <select name="classnum"><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"<%= i.Value == anli.classnum.ToString() ? " selected" : "" %>><%: i.Text %></option><% } %></select> 当前 <%: getclassnamebyid(anli.classnum) %></p>
<p>图片 <input name="Cimg" value="<%: anli.Cimg %>" /></p>
<ul><%= photolist %></ul>
<p>标签 <input name="tag" value="<%: anli.tag %>" /> <%= gettagstate(taglist, anli.tag) %></p>
<p>相关产品 <% foreach (var s in anli.abouts.Split(',')) if (s != "") { %><label><input type="checkbox" name="abouts" value="<%: s %>" <%= getstate(int.Parse(s)) %> /><%: s %></label> <% } %></p>
<p>相关新闻 <% foreach (var s in anli.aboutnews.Split(',')) if (s != "") { %><label><input type="checkbox" name="aboutnews" value="<%: s %>" <%= getnewstate(int.Parse(s)) %> /><%: s %></label> <% } %></p>
<p>内容<br /><textarea name="Content" rows="10" cols="80"><%: anli.Content %></textarea></p>
<p><input type="submit" value="保存" /></p>
</form><% } %>
</body>
</html>
