/*
 * Does all its work in the constructor. It builds the query from the SearchUrl setting, the
 * escaped keyword and the page number, then parses the JSON reply. Each song goes to update as a
 * row of number, title, singer and url, and upLink(true) is called at the end, even after a web
 * failure has been shown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace MusicPlay
{
	// Searches the song service for one page of songs and hands each result to the main form.
	public class TaskDown
	{
		/// <summary>
		/// Both callbacks must be set before a TaskDown is constructed.
		/// </summary>
		public static Main.UpdateListDown update;

		public static Main.UpdateLink upLink;

		public TaskDown(string name, int page)
		{
			try
			{
				string url = ConfigurationManager.AppSettings["SearchUrl"] + "?keyword=" + Uri.EscapeDataString(name) + "&page=" + page;
				WebClient webClient = new WebClient();
				webClient.Encoding = Encoding.UTF8;
				Dictionary<string, object> result = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(webClient.DownloadString(url));
				// Row numbers restart at 1 for each page.
				int i = 0;
				foreach (Dictionary<string, object> song in (IEnumerable)result["songs"])
				{
					i++;
					update(new ListViewItem(new string[4]
					{
						i.ToString(),
						(string)song["title"],
						(string)song["singer"],
						(string)song["url"]
					}));
				}
			}
			catch (WebException ex)
			{
				MessageBox.Show("搜索失败!" + ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			upLink(true);
		}
	}
}
