/*
 * A window that lists one source's unseen links and images as generated HTML in a WebBrowser. It
 * reads and flags rows through DataAccess. On load, ILinks shows everything not yet seen and marks
 * it seen. A 500 ms timer then counts new unseen rows, and AddLinks puts them in front of the
 * stored HTML and flashes the window. The htall string and the ishow flag carry the page content
 * and the show-or-hide state between the load, the timer and the toggle button. Links in the page
 * call back into this form through window.external.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;

namespace jalvolio
{
	/// <summary>
	/// Needed so the form can be the WebBrowser's ObjectForScripting, which lets the page's
	/// window.external calls reach the public methods below.
	/// </summary>
	[ComVisible(true)]
	public class Showhtm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Flashes the window's caption and taskbar button. timer1_Tick calls it each time new rows
		/// are found.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern bool FlashWindow(IntPtr hWnd, bool bInvert);
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
	
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Showhtm));
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.Url_WB = new System.Windows.Forms.WebBrowser();
			this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 500;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// toolStrip1
			// 
			this.toolStrip1.BackColor = System.Drawing.Color.AliceBlue;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton1});
			this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
			this.toolStrip1.Location = new System.Drawing.Point(3, 3);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Padding = new System.Windows.Forms.Padding(0);
			this.toolStrip1.Size = new System.Drawing.Size(441, 20);
			this.toolStrip1.TabIndex = 2;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// Url_WB
			// 
			this.Url_WB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Url_WB.IsWebBrowserContextMenuEnabled = false;
			this.Url_WB.Location = new System.Drawing.Point(3, 23);
			this.Url_WB.MinimumSize = new System.Drawing.Size(20, 20);
			this.Url_WB.Name = "Url_WB";
			this.Url_WB.ScriptErrorsSuppressed = true;
			this.Url_WB.Size = new System.Drawing.Size(441, 535);
			this.Url_WB.TabIndex = 5;
			this.Url_WB.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.Url_WB_DocumentCompleted);
			this.Url_WB.NewWindow += new System.ComponentModel.CancelEventHandler(this.Url_WB_NewWindow);
			// 
			// toolStripButton2
			// 
			this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
			this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton2.Name = "toolStripButton2";
			this.toolStripButton2.Size = new System.Drawing.Size(59, 17);
			this.toolStripButton2.Text = "原始网页";
			this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
			// 
			// toolStripButton3
			// 
			this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
			this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton3.Name = "toolStripButton3";
			this.toolStripButton3.Size = new System.Drawing.Size(83, 17);
			this.toolStripButton3.Text = "显示规则模式";
			this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
			// 
			// toolStripButton1
			// 
			this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
			this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Size = new System.Drawing.Size(59, 17);
			this.toolStripButton1.Text = "显示全部";
			this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
			// 
			// Showhtm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.AliceBlue;
			this.ClientSize = new System.Drawing.Size(447, 561);
			this.Controls.Add(this.Url_WB);
			this.Controls.Add(this.toolStrip1);
			this.Name = "Showhtm";
			this.Padding = new System.Windows.Forms.Padding(3);
			this.Text = "关注你，关注世界";
			this.Deactivate += new System.EventHandler(this.Showhtm_Deactivate);
			this.Load += new System.EventHandler(this.Showhtm_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	
		private System.Windows.Forms.Timer timer1;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Its JAPDecode is applied to every title before the title is HTML-encoded.
		/// </summary>
		public ShowCode newshtml=new ShowCode();
		/// <summary>
		/// The source's href from webcode, opened by the "original page" button.
		/// </summary>
		string strURL;
		/// <summary>
		/// True while the extra action links are visible. AddLinks reads it so that newly added
		/// blocks match the current mode.
		/// </summary>
		bool ishow=false;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.WebBrowser Url_WB;
		private System.Windows.Forms.ToolStripButton toolStripButton2;
		private System.Windows.Forms.ToolStripButton toolStripButton3;
		int urlid;
		public Main main;
		/// <summary>
		/// The whole HTML shown so far. AddLinks puts new blocks in front of it, and the timer
		/// reloads it if the browser is empty.
		/// </summary>
		string htall;
		/// <summary>
		/// inid is the webcode row id, and every query in the form filters on it.
		/// </summary>
		public Showhtm(int inid)
		{
			urlid=inid;
			InitializeComponent();
		}
		private static string Html(object value)
		{
			// Convert.ToString turns DBNull into an empty string. Encoding keeps titles and URLs
			// from breaking the surrounding markup or attribute quotes.
			return System.Net.WebUtility.HtmlEncode(Convert.ToString(value));
		}
		private void Showhtm_Load(object sender, System.EventArgs e)
		{
			this.TopMost = false;
			// If favicon comes back null, the path below ends at the Favicon folder itself, and
			// File.Exists is false for a folder, so the default icon is used.
			string favicon = DataAccess.ExecuteScalar("select favicon from webcode where id="+urlid);
			strURL=DataAccess.ExecuteScalar("select href from webcode where id="+urlid);
		
			string icoPath=System.IO.Directory.GetCurrentDirectory()+"\\Favicon\\"+favicon;
			if(!System.IO.File.Exists(icoPath))
			{
				icoPath=System.IO.Directory.GetCurrentDirectory()+"\\Favicon\\favicon.ico";
			}
			this.Icon = Icon.ExtractAssociatedIcon(icoPath);
			ILinks();
		}
		private void Url_WB_DocumentCompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			// Hands this form to the loaded page, so the javascript links call function, Concern
			// or Neglect with a row id.
			Url_WB.ObjectForScripting=this;
			
		}
		/// <summary>
		/// Called from the page. If thisid doesn't parse, TryParse leaves id at 0. The link's href
		/// and the source id go to a new AutoOptions window, which also gets this form's icon.
		/// </summary>
		public void function(string thisid)
		{
			int id;
			int.TryParse(thisid,out id);
			string thisurl=DataAccess.ExecuteScalar("select href from urlcode where id="+id);
			AutoOptions ao=new AutoOptions();
			ao.href=thisurl;
			ao.urlid=urlid;
			ao.Icon=this.Icon;
			ao.Show();
		}
		/// <summary>
		/// Same lookup as function, but it opens a Concern window for the chosen link.
		/// </summary>
		public void Concern(string thisid)
		{
			int id;
			int.TryParse(thisid,out id);
			string thisurl=DataAccess.ExecuteScalar("select href from urlcode where id="+id);
			Concern concern=new Concern();
			concern.href=thisurl;
			concern.urlid=urlid;
			concern.Icon=this.Icon;
			concern.Show();
		}
		/// <summary>
		/// Same lookup again, opening a Neglect window.
		/// </summary>
		public void Neglect(string thisid)
		{
			int id;
			int.TryParse(thisid,out id);
			string thisurl=DataAccess.ExecuteScalar("select href from urlcode where id="+id);
			Neglect neglect=new Neglect();
			neglect.href=thisurl;
			neglect.urlid=urlid;
			neglect.Icon=this.Icon;
			neglect.Show();
		}
		/// <summary>
		/// Builds the first page: up to 300 unseen links and the 3 newest unseen images. The images
		/// go in a strip and the links in a table below. After that, every unseen row for this
		/// source is flagged seen.
		/// </summary>
		void ILinks()
		{
			string outht="";
			outht="<table style=\"vertical-align: middle; text-align: center; border-top-width: 1px; border-left-width: 1px; border-left-color: activeborder; border-bottom-width: 1px; border-bottom-color: activeborder; border-top-color: activeborder; border-right-width: 1px; border-right-color: activeborder;\">";
			DataSet dataSet1 =DataAccess.GetDataSet("select top 300 * from urlcode where urlid="+urlid+" and islook=0 ORDER BY [id] desc","urlcode");
			foreach(DataRow dr in dataSet1.Tables["urlcode"].Rows )
			{
				dr["title"]=newshtml.JAPDecode(dr["title"].ToString());
				// The Concern and Neglect links start hidden. The toggle button shows them by
				// swapping the literal "display:none" text, so that exact spelling must stay. The
				// row id is put into the javascript unencoded.
				outht=outht+"<tr><td style=\"height: 17px;text-align: left;\"><div style='"+"display:none;"+"'>["+"<a style='font-size:12px; color:#C60A00;text-decoration: none;' href='javascript:window.external[\"Concern\"]("+dr["id"]+");'>关注</a>]</div><div style='"+"display:none;"+"'>["+"<a style='font-size:12px; color:#C60A00;text-decoration: none;' href='javascript:window.external[\"Neglect\"]("+dr["id"]+");'>忽视</a>]</div><a href=\""+Html(dr["href"])+"\" style=\"font-size: 10pt;\" target=\"_blank\">"+Html(dr["title"])+"</a></td></tr><tr><td style=\"height: 17px;text-align: left;\"><i style='font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;'>"+Html(dr["uptime"])+"</i></td></tr>";
			}
			string linkstr="<style type=\"text/css\">html,body,div,h1,h2,h3,p,table,td,tr,ul,ol,li,dl,dd,dt,img,form{margin:0;padding:0;}ol,ul,li{list-style:none}img{border:1px solid #979797;}</style><table cellspacing=\"0\" border=\"0\" style=\"border-collapse:collapse;vertical-align: middle; text-align: center\">";
			DataSet dataSet2 =DataAccess.GetDataSet("select top 3 * from imgcode where urlid="+urlid+" and islook=0 order by [id] desc","imgcode");
			foreach(DataRow dr in dataSet2.Tables["imgcode"].Rows)
			{
				dr["title"]=newshtml.JAPDecode(dr["title"].ToString());
				linkstr=linkstr+"<td style=\"vertical-align: bottom;width:150px;\"><ul> <li><a href=\""+Html(dr["href"])+"\"  target=\"_blank\"><img alt=\""+Html(dr["title"])+"\" width=100 src=\""+Html(dr["img"])+"\"/></a></li><li><a href=\""+Html(dr["href"])+"\"  target=\"_blank\" style=\"font-size: 10pt;\">"+Html(dr["title"])+"</a></li><li><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">"+Html(dr["uptime"])+"</i></li></ul></td>";
			}
			// The image strip comes first, then the link table. The result is saved in htall for
			// AddLinks and the timer.
			htall= linkstr+outht+"</table>";
			Url_WB.DocumentText=htall;
			// Flagging rows only after the page is built means the next timer tick counts zero and
			// doesn't add them again.
			DataAccess.ExecuteSQL("update urlcode set islook=1 where urlid="+urlid);
			DataAccess.ExecuteSQL("update imgcode set islook=1 where urlid="+urlid);
		}
		/// <summary>
		/// Adds rows that came in since the last look: up to 20 links, each flagged seen one by
		/// one. The current ishow mode is applied to the new links and to the existing htall.
		/// </summary>
		void AddLinks()
		{
			string outht="";
			string categoryname=null;
			outht="<table style=\"vertical-align: middle; text-align: center; border-top-width: 1px; border-left-width: 1px; border-left-color: activeborder; border-bottom-width: 1px; border-bottom-color: activeborder; border-top-color: activeborder; border-right-width: 1px; border-right-color: activeborder;\">";
			if(ishow)
			{
				categoryname="display:inline";
				// The existing page is switched along with the new block, so both agree on the
				// current mode.
				htall=htall.Replace("display:none","display:inline");
			}
			else
			{
				categoryname="display:none";
				htall=htall.Replace("display:inline","display:none");
			}
			DataSet dataSet1 =DataAccess.GetDataSet("select top 20 * from urlcode where urlid="+urlid+" and islook=0 ORDER BY [id] desc","urlcode");
			foreach(DataRow dr in dataSet1.Tables["urlcode"].Rows)
			{
				dr["title"]=newshtml.JAPDecode(dr["title"].ToString());
				DataAccess.ExecuteSQL("update urlcode set islook=1 where id="+dr["id"]);
				// Looks for an unseen image with the same href, with quotes doubled for the SQL
				// literal. A null result (no match or an error) means the link gets no thumbnail
				// row.
				string imgstr=DataAccess.ExecuteScalar("select img from imgcode where islook=0 and href='"+dr["href"].ToString().Replace("'","''")+"'");
				if(imgstr!=null)
				{
					outht=outht+"<tr><td style=\"height: 17px;text-align: left;\"><a href=\""+Html(dr["href"])+"\" style=\"font-size: 10pt;\" target=\"_blank\"><img  style=\"border:1px solid #979797;\" src=\""+Html(imgstr)+"\" alt=\""+Html(dr["title"])+"\"></a></td></tr>";
					// The image found above, matched by the link's href, is marked seen.
					DataAccess.ExecuteSQL("update imgcode set islook=1 where islook=0 and href=?",dr["href"].ToString());
				}
				// Links added here carry only the rule link, which calls function(); categoryname
				// decides whether it is visible.
				outht=outht+"<tr><td style=\"height: 17px;text-align: left;\"><div style='"+categoryname+";'>["+"<a style='font-size:12px; color:#C60A00;text-decoration: none;' href='javascript:window.external[\"function\"]("+dr["id"]+");'>规则</a>]</div><a href=\""+Html(dr["href"])+"\" style=\"font-size: 10pt;\" target=\"_blank\">"+Html(dr["title"])+"</a></td></tr><tr><td style=\"height: 17px;text-align: left;\"><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">"+Html(dr["uptime"])+"</i></td></tr>";
			}
			string linkstr="<style type=\"text/css\">html,body,div,h1,h2,h3,p,table,td,tr,ul,ol,li,dl,dd,dt,img,form{margin:0;padding:0;}ol,ul,li{list-style:none}img{border:1px solid #979797;}</style><table cellspacing=\"0\" border=\"0\" style=\"border-collapse:collapse;vertical-align: middle; text-align: center\">";
			// Images matched to links in the loop above are already flagged seen, so only
			// unmatched images are left for this strip.
			DataSet dataSet2 =DataAccess.GetDataSet("select top 3 * from imgcode where urlid="+urlid+" and islook=0 order by [id] desc","imgcode");
			foreach(DataRow dr in dataSet2.Tables["imgcode"].Rows)
			{
				dr["title"]=newshtml.JAPDecode(dr["title"].ToString());
				DataAccess.ExecuteSQL("update imgcode set islook=1 where id="+dr["id"]);
				linkstr=linkstr+"<td style=\"vertical-align: bottom;width:150px;\"><ul> <li><a href=\""+Html(dr["href"])+"\"  target=\"_blank\"><img alt=\""+Html(dr["title"])+"\" width=100 src=\""+Html(dr["img"])+"\"/></a></li><li><a href=\""+Html(dr["href"])+"\"  target=\"_blank\" style=\"font-size: 10pt;\">"+Html(dr["title"])+"</a></li><li><i style=\"font-size:12px; color:#666; line-height:18px; font-style:normal; white-space:nowrap;\">"+Html(dr["uptime"])+"</i></li></ul></td>";
			}
			// The new block goes in front of the old HTML, so the newest items show at the top.
			htall=linkstr+outht+"</table>"+htall;
			Url_WB.DocumentText=htall;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// A database error gives null, which counts as 0, so the tick passes and the next one tries again.
			int counturlcode=Convert.ToInt32(DataAccess.ExecuteScalar("select count(1) from urlcode where islook=0 and urlid="+urlid));
			int countimgcode=Convert.ToInt32(DataAccess.ExecuteScalar("select count(1) from imgcode where islook=0 and urlid="+urlid));
			// For example, counts of 2 links and 0 images are enough to add a block and flash
			// once.
			if(counturlcode>0||countimgcode>0)
			{
				AddLinks();
				FlashWindow(this.Handle,true);
			}
			// Puts the saved HTML back if the browser's document has become empty.
			if(Url_WB.DocumentText=="")
			{
				Url_WB.DocumentText=htall;
			}
		}

		private void Showhtm_Deactivate(object sender, System.EventArgs e)
		{
			this.TopMost=false;
		}

		private void Url_WB_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.TopMost=false;
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			ShowAll showAll=new ShowAll();
			showAll.urlid=urlid;
			showAll.Icon=this.Icon;
			showAll.Show();
		}

		private void toolStripButton2_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the source's href with the system's default handler. A null or bad URL
				// throws, and the catch reports it.
				System.Diagnostics.Process.Start(strURL);
			}
			catch (Exception ex)
			{
				MessageBox.Show("打开链接时出错!\n\n" + ex.Message,
				"关于", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void toolStripButton3_Click(object sender, EventArgs e)
		{
			// Switches the mode on the page as it is now, by text replacement. AddLinks reads the
			// same flag to style later blocks.
			ishow=!ishow;
			if(ishow)
			{
				this.toolStripButton3.Text="关闭规则模式";
				this.Url_WB.DocumentText=this.Url_WB.DocumentText.Replace("display:none","display:inline");
			}
			else
			{
				this.toolStripButton3.Text="显示规则模式";
				this.Url_WB.DocumentText=this.Url_WB.DocumentText.Replace("display:inline","display:none");
			}
		}
	}
}
