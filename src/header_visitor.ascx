<%@ Control Language="C#" %>
<table width="100%">
    <tr>
        <td align="center"><a href="home.aspx">Home</a></td>
    </tr>
    <tr>
        <td>
            <table width="100%">
