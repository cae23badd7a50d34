/*
 * Writes a fixed short string to the response on each load, with Page_Load attached to the Load
 * event by hand in OnInit before the base init runs.
 */
using System;
using System.Web;
using RALTAFEN.ProductPages;
namespace RALTAFEN.ProductPages
{
	/// <summary>
	/// 首页
	/// </summary>
	public class _index : System.Web.UI.Page
	{
        protected void Page_Load(object sender, EventArgs e)
        {
            Response.Write("dsfdf");

        }

        private void InitializeComponent()
        {
            this.Load += new EventHandler(Page_Load);
        }

        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }
	}
		
}
