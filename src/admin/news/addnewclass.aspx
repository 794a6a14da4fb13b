<%@ Page Language="C#" AutoEventWireup="true" Inherits="velvonix.admin.news.addnewclass" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>新闻分类</title></head>
<body>
<h2><%: type %>新闻分类</h2>
<form method="post">
<input type="hidden" name="id" value="<%: model.ID %>" />
<p>名称 <input name="P_name" value="<%: model.Pclassname %>" /></p>
<p>上级 <select name="P_prentid"><option value="0">顶级分类</option><% foreach (ListItem i in allItems) { %><option value="<%: i.Value %>"<%= i.Value == model.prientid.ToString() ? " selected" : "" %>><%: i.Text %></option><% } %></select></p>
<p>排序 <input name="p_sort" value="<%: model.p_sort %>" /> 简拼 <input name="P_jianpin" value="<%: model.P_jianpin %>" /></p>
<p>标题 <input name="p_t" value="<%: model.p_t %>" /> 描述 <input name="p_d" value="<%: model.p_d %>" /> 关键字 <input name="p_k" value="<%: model.p_k %>" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body>
</html>
