<%@ Control Language="C#" %>
<div align="center">Hospital</div>
