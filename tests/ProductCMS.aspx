<%@ Page Language="C#" %>
<%@ Import Namespace="RALTAFEN.ProductPages" %>
<%-- Test caller of ProductCMS: ?call=Encrypt|Decrypt|GetCookieName|LoginOut&text=... --%>
<script runat="server">
	void Page_Load(object sender, EventArgs e)
	{
		string text = Request.QueryString["text"];
		switch (Request.QueryString["call"])
		{
			case "Encrypt": Response.Write(ProductCMS.Encrypt(text)); break;
			case "Decrypt": Response.Write(ProductCMS.Decrypt(text)); break;
			case "GetCookieName": Response.Write(ProductCMS.GetCookieName()); break;
			case "LoginOut": ProductCMS.LoginOut(); break;
		}
		Response.End();
	}
</script>
