<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.news.addnews" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻</title></head>
<body>
<h2><%: type %>新闻</h2>
<form method="post">
<input type="hidden" name="id" value="<%: model.Id %>" />
<p>标题 <input name="Title" value="<%: model.Title %>" /></p>
<p>分类 <select name="NewsClass"><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"<%= i.Value == model.NewsClass.ToString() ? " selected" : "" %>><%: i.Text %></option><% } %></select></p>
<p>时间 <input name="addtime" value="<%: model.addtime %>" /> 浏览 <input name="llcount" value="<%: model.llcount %>" /></p>
<p>标签 <% foreach (var t in taglist) { %><label><input type="checkbox" name="tag" value="<%: t.Pclassname %>"<%= Array.IndexOf(model.tag.Split(','), t.Pclassname) >= 0 ? " checked" : "" %> /><%: t.Pclassname %></label> <% } %></p>
<p>相关新闻 <% foreach (var s in model.about.Split(',')) if (s != "") { %><label><input type="checkbox" name="about" value="<%: s %>" <%= getstate(int.Parse(s)) %> /><%: s %></label> <% } %></p>
<p>相关产品 <% foreach (var s in model.aboutpro.Split(',')) if (s != "") { %><label><input type="checkbox" name="aboutpro" value="<%: s %>" <%= getprostate(int.Parse(s)) %> /><%: s %></label> <% } %></p>
<p>内容<br /><textarea name="Content" rows="10" cols="80"><%: model.Content %></textarea></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
