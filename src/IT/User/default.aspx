<%@ Page Language="C#" Inherits="BasePage" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>LanbeBex</title></head>
<body>
    <h1>LanbeBex</h1>
    <ul>
        <li><a href="group.aspx">Groups</a></li>
        <li><a href="group_rule.aspx">Rule groups</a></li>
        <li><a href="app.aspx">Application rules</a></li>
        <li><a href="device_list.aspx">Device assignments</a></li>
        <li><a href="device_print.aspx">Device print</a></li>
    </ul>
</body>
</html>
