using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

using CefSharp;
using CefSharp.WinForms;

using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using ThirdRails.Helpers;

using ThirdRailsCore.Classes;


namespace ThirdRails.Usercontrols
{
	/// <summary>
	/// Timetable Search Control
	/// </summary>
	public class TimetableSearchControl:UserControl
{
	private ChromiumWebBrowser webBrowser;
	private ChromiumWebBrowser grabBrowser;
	private Panel grabContainer;
	private List<TimeTableRow> _currentTimetable;
	private HtmlDocument _htmlDocument;
	private System.ComponentModel.IContainer components;

	/// <summary>
	/// OnNavigated event
	/// </summary>
	public event WebBrowserNavigatedEventHandler OnNavigated;

	/// <summary>
	/// OnDocumentCompleted event
	/// </summary>
	public event WebBrowserDocumentCompletedEventHandler OnDocumentCompleted;

	public event EventHandler OnTimetableExtracted;

	/// <summary>
	/// The browsers and the grab panel are released on both dispose paths. The fields are nulled so
	/// a second Dispose does nothing.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (webBrowser != null)
		{
			webBrowser.FrameLoadEnd -= WebBrowser_FrameLoadEnd;
			webBrowser.Dispose();
			webBrowser = null;
		}

		if (grabBrowser != null)
		{
			grabBrowser.Dispose();
			grabBrowser = null;
		}

		if (grabContainer != null)
		{
			grabContainer.Dispose();
			grabContainer = null;
		}

		if (disposing && components != null)
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	/// <summary>
	/// HTMLText
	/// </summary>
	private string HTMLText = string.Empty;

	/// <summary>
	/// TimetableSearchControl
	/// </summary>
	public TimetableSearchControl()
		{
			InitializeComponent();
			// CefSharp initialiseren
			// Deze regel blokkeert het ontwerper.
			if (Process.GetCurrentProcess().ProcessName != "devenv")
			{
				InitializeWebBrowser();
			}
		}

		/// <summary>
		/// Can go back
		/// </summary>
		public bool CanGoBack
		{
			get { return webBrowser.CanGoBack; }
		}

		/// <summary>
		/// Go back
		/// </summary>
		public void GoBack()
		{
			webBrowser.Back();
		}

		/// <summary>
		/// Go forward
		/// </summary>
		public void GoForward()
		{
			webBrowser.Forward();
		}

		/// <summary>
		/// Go home
		/// </summary>
		public void GoHome()
		{
			NavigateHome();
		}

		/// <summary>
		/// Can go forward?
		/// </summary>
		public bool CanGoForward
		{
			get { return webBrowser.CanGoForward; }
		}

		/// <summary>
		/// Refresh
		/// </summary>
		public void RefreshBrowser()
		{
			webBrowser.Reload();
		}

		private void NavigateHome()
		{
			webBrowser.Load("https://int.bahn.de/en/buchung/abfahrten-ankuenfte");
		}

		/// <summary>
		/// Navigate
		/// </summary>
		/// <param name="url"></param>
		public void Navigate(string url)
		{
			webBrowser.Load(url);
		}

		private void InitializeWebBrowser()
		{
			webBrowser = new ChromiumWebBrowser("about:blank");
			webBrowser.FrameLoadEnd += WebBrowser_FrameLoadEnd;
			// install a custom request handler
			var handler = new CustomRequestHandler();
			handler.ApiUrlDetected += OnApiUrlDetected;
			webBrowser.RequestHandler = handler;

			// toevoegen aan form
			Controls.Add(webBrowser);

			// grabBrowser only exists to load the API URL. It is kept 1×1 in a hidden panel, but
			// must be in Controls so its underlying browser gets created.
			grabBrowser = new ChromiumWebBrowser("about:blank")
			{
				Width = 1,
				Height = 1,
				Dock = DockStyle.Fill
			};
			grabContainer = new Panel() { Width = 1, Height = 1, Visible = false };
			grabContainer.Controls.Add(grabBrowser);
			Controls.Add(grabContainer);
			NavigateHome();
		}

		/// <summary>
		/// API URL detected
		/// </summary>
		/// <param name="apiUrl"></param>
		private void OnApiUrlDetected(string apiUrl)
		{
			if (InvokeRequired)
			{
				// The request handler may raise ApiUrlDetected on a thread other than the UI
				// thread. ProcessApiUrl touches controls, so the call is marshalled with Invoke.
				Invoke(new Action(() => ProcessApiUrl(apiUrl)));
			}
			else
			{
				ProcessApiUrl(apiUrl);
			}
		}

		/// <summary>
		/// Fetch JSON from API
		/// </summary>
		/// <param name="apiUrl"></param>
		/// <returns></returns>
		private string FetchJsonFromApi(string apiUrl)
		{
			// Blocks the calling thread until the response arrives. Any HTTP failure surfaces
			// wrapped in an AggregateException from Result.
			using (HttpClient client = new HttpClient())
			{
				// Synchronously get the response and read the content
				return client.GetStringAsync(apiUrl).Result;
			}
		}

		/// <summary>
		/// Process API URL
		/// </summary>
		/// <param name="apiUrl"></param>
		private async void ProcessApiUrl(string apiUrl)
		{
			// 0) remove handler so the grab can’t re-trigger us
			var handler = webBrowser.RequestHandler as CustomRequestHandler;
			if (handler != null)
			{
				handler.ApiUrlDetected -= OnApiUrlDetected;
			}
			// Detach the handler while the grab runs. Loading the API URL in grabBrowser could
			// otherwise be detected again and start a second, nested ProcessApiUrl. The finally
			// block reattaches the same handler instance.
			webBrowser.RequestHandler = null;

			// 1) show the side‐grab
			grabContainer.Visible = true;
			// DoEvents pumps pending messages so the panel is shown and grabBrowser can finish
			// creating. The wait loop below depends on that.
			Application.DoEvents();        // force a repaint so it’s really on top

			// wait for the browser to be ready
			while (!grabBrowser.IsBrowserInitialized)
				await Task.Delay(10);

			try
			{
				// 2) load the JSON endpoint directly
				grabBrowser.Load(apiUrl);

				// wait for it to finish loading
				var tcs = new TaskCompletionSource<bool>();
				// Declared as null first so the lambda can refer to itself and unsubscribe. It
				// fires once, on the first not-loading notification after subscribing.
				EventHandler<LoadingStateChangedEventArgs> loadingHandler = null;
				loadingHandler = (s, e) =>
				{
					if (!e.IsLoading)
					{
						grabBrowser.LoadingStateChanged -= loadingHandler;
						// TrySetResult, not SetResult, so a repeated notification before
						// unsubscribing cannot throw.
						tcs.TrySetResult(true);
					}
				};
				grabBrowser.LoadingStateChanged += loadingHandler;
				await tcs.Task;

				// 3) evaluate and grab the raw JSON text
				var result = await grabBrowser
					.EvaluateScriptAsync("document.body.innerText");
				// A failed script, or a null result, leaves jsonText null. That takes the throw
				// branch and ends in the warning dialog.
				var jsonText = result.Success
					? result.Result?.ToString()
					: null;

				if (!string.IsNullOrWhiteSpace(jsonText))
				{
					// The service name must be set before the timetable. The CurrentTimetable
					// setter raises OnTimetableExtracted, and handlers that read
					// CurrentServiceName need the new value already in place.
					CurrentServiceName = ExtractServiceName(jsonText);
					CurrentTimetable = ParseJsonToTimetable(jsonText);
				}
				else
				{
					throw new Exception("DB returned no usable JSON.");
				}
			}
			catch (Exception ex)
			{
				// 4) on any failure, just pop up a friendly dialog
				MessageBox.Show(
					$"Sorry — We can't fetch the timetable due to an error.\n\n{ex.Message}",
					"DB Timetable Error",
					MessageBoxButtons.OK,
					MessageBoxIcon.Warning
				);
			}
			finally
			{
				// 5) hide grab & restore handler
				grabContainer.Visible = false;
				// This runs on success, error or dialog close, so detection resumes after every
				// grab. When the handler was not a CustomRequestHandler, the browser is left with
				// no request handler.
				if (handler != null)
				{
					handler.ApiUrlDetected += OnApiUrlDetected;
					webBrowser.RequestHandler = handler;
				}
			}
		}

		/// <summary>
		/// Current service name
		/// </summary>
		public string CurrentServiceName { get; private set; }

		/// <summary>
		/// Current time table
		/// </summary>
		public List<TimeTableRow> CurrentTimetable
		{
			get { return _currentTimetable; }
			set
			{
				_currentTimetable = value;
				// Every assignment raises the event, including null and the same list again.
				OnTimetableExtracted?.Invoke(this, EventArgs.Empty);
			}
		}

		private List<TimeTableRow> ParseJsonToTimetable(string json)
		{
			dynamic parsed = JsonConvert.DeserializeObject<dynamic>(json);
			List<TimeTableRow> timetable = new List<TimeTableRow>();

			// Each element of "halte" becomes one row, in JSON order. A missing "halte" makes the
			// dynamic foreach throw, and the caller's catch reports it.
			foreach (var stop in parsed.halte)
			{
				// The scheduled time "sollzeit" is tried first. The plain timestamp fields are the
				// fallback. A stop with neither gets an empty string, as a first or last stop does
				// for the missing side.
				string arrivalTime = ParseTime(stop.ankunft?.sollzeit?.ToString());
				string departureTime = ParseTime(stop.abfahrt?.sollzeit?.ToString());

				// Fallback to datetime-based parsing if needed
				if (string.IsNullOrEmpty(arrivalTime))
					arrivalTime = ParseTime(stop.ankunftsZeitpunkt?.ToString());
				if (string.IsNullOrEmpty(departureTime))
					departureTime = ParseTime(stop.abfahrtsZeitpunkt?.ToString());

				TimeTableRow row = new TimeTableRow
				{
					Destination = (string)stop.name ?? "",
					Arrival = arrivalTime,
					Departure = departureTime,
					// Include platform if available
					Platform = stop.gleis != null ? (string)stop.gleis : ""
				};

				timetable.Add(row);
			}

			return timetable;
		}

		/// <summary>
		/// Extract service name from JSON
		/// </summary>
		/// <param name="json"></param>
		/// <returns></returns>
		public string ExtractServiceName(string json)
		{
			try
			{
				JObject parsed = JsonConvert.DeserializeObject<JObject>(json);
				// A missing zugName gives "Unknown". JSON that does not parse gives "Error", not
				// an exception.
				return parsed["zugName"]?.ToString() ?? "Unknown";
			}
			catch (Exception ex)
			{
				Console.WriteLine("Error extracting zugName: " + ex.Message);
				return "Error";
			}
		}

		private string ParseTime(string timeString)
		{
			if (string.IsNullOrWhiteSpace(timeString))
				return "";

			// TryParse uses the current culture. A timestamp with an offset is converted to local
			// time before formatting, so "10:15:00+02:00" shows in the machine's zone. Unparseable
			// text yields "".
			if (DateTime.TryParse(timeString, out DateTime dt))
				return dt.ToString("HH:mm", CultureInfo.InvariantCulture);

			return "";
		}

		private async void WebBrowser_FrameLoadEnd(object sender, FrameLoadEndEventArgs e)
		{
			HTMLText = await GetRenderedDomAsync(webBrowser) ?? string.Empty;
			// The event always carries about:blank, not the URL of the frame that loaded.
			OnDocumentCompleted?.Invoke(this, new WebBrowserDocumentCompletedEventArgs(new Uri("about:blank")));
		}
		private void TimetableSearchControl_Load(object sender, EventArgs e)
		{
				
			}

			private HtmlDocument HtmlDocument
			{
				get
				{
				// The document is created once and reused. It is reloaded from HTMLText on every
				// get, so each property access reparses the whole HTML.
				if (_htmlDocument == null)
				{
					_htmlDocument = new HtmlDocument();
				}
				if (!string.IsNullOrEmpty(HTMLText))
				{
					_htmlDocument.LoadHtml(HTMLText);
				}                
					return _htmlDocument;
				}
			}

			/// <summary>
			/// Has attribute with value
			/// </summary>
			/// <param name="nodes"></param>
			/// <param name="attName"></param>
			/// <param name="value"></param>
			/// <returns></returns>
			private bool HasAttributeWithValue(List<HtmlNode> nodes, string attName, string value)
			{
				foreach (var node in nodes)
				{
					// Only the attribute name is compared lowercased, so attName must be passed in
					// lowercase. The value match is case-sensitive.
					var attributes = node.Attributes.Where(n => n.Name.ToLower() == attName);
					foreach (var attribute in attributes)
					{
						if (attribute.Value == value)
							return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Has timetable
			/// </summary>
			/// <returns></returns>
			public bool HasTimetable()
			{
				//Rekening houden met stoppen op verschillende talen en verschillende uitvoeringen
				List<HtmlNode> res = HtmlDocument.DocumentNode.Descendants("div").ToList();
				return HasAttributeWithValue(res, "id", "trainroute");
			}

			/// <summary>
			/// Get splitted value
			/// </summary>
			/// <param name="waarde"></param>
			/// <param name="splitChar"></param>
			/// <returns></returns>
			private string GetSplittedValue(string waarde, char splitChar = ' ')
			{
				// Returns the second token only: "ICE 123" gives "123", and "A B C" gives "B".
				// Input with no separator comes back unchanged.
				string[] split = waarde.Split(splitChar);
				if (split.Length > 1)
					return split[1];
				else
					return waarde;
			}

			/// <summary>
			/// Get service
			/// </summary>
			/// <returns></returns>
			public string GetService()
			{
				List<HtmlNode> res = HtmlDocument.DocumentNode.Descendants("h1").ToList();
				if (res.Count > 0)
				{
					// Strips the localized title prefix, e.g. "Route information for ICE 123"
					// gives "ICE 123". Prefixes in other languages stay in the result.
					string[] titleText = res[0].InnerText.
						Replace("Fahrtinformationen zu ", "").
						Replace("informace o cestě k ", "").
						Replace("Rejseinformation på ", "").
						Replace("Route information for ", "").
						Replace("Información de viaje sobre ", "").
						Replace("Informations sur ", "").
						Replace("Informazioni sul viaggio relative a ", "").
						Replace("Reisinformatie voor ", "").
						Split(' ');

					// Dropping empty tokens collapses runs of spaces left by the split.
					titleText = titleText.Where(n => n != "").ToArray();
					return string.Join(" ", titleText);
				}
				return string.Empty;
			}

			/// <summary>
			/// Get TOC
			/// </summary>
			/// <returns></returns>
			public string GetTOC()
			{
				string toc = string.Empty;
				HtmlNode remarksNode = HtmlDocument.DocumentNode.Descendants("div").FirstOrDefault(n => n.HasClass("tqRemarks"));

				if (remarksNode != null)
				{
					HtmlNode tocNode = remarksNode.ChildNodes.FirstOrDefault(n => (n.InnerText.Contains("Betreiber") || n.InnerText.Contains("Operator")));

					if (tocNode != null)
					{
						string tocText = tocNode.InnerHtml.Replace("\n", "");
						int brIndex = tocText.IndexOf("<br>");
						string parseText = "Betreiber:";
						int tocTextIndex = tocText.IndexOf(parseText);
						// The <br> must come after the end of "Betreiber:", otherwise the
						// Substring length would be negative. "Betreiber: X<br>" gives "X". An
						// English-only "Operator" node yields "".
						if (tocTextIndex > -1 && brIndex >= tocTextIndex + parseText.Length)
						{
							toc = tocText.Substring(tocTextIndex + parseText.Length, brIndex - tocTextIndex - parseText.Length)?.Trim();
						}
					}
				}

				return toc;
			}



			/// <summary>
			/// Get TOC old
			/// </summary>
			/// <returns></returns>
			public string GetTOCOld()
			{
				string result = "";
				List<HtmlNode> trainInformationNodes = HtmlDocument.DocumentNode.Descendants("td").ToList();
				// No break, so when several cells match, the last one wins.
				foreach (HtmlNode dienstInformatieNode in trainInformationNodes)
				{
					string klasse = dienstInformatieNode.GetAttributeValue("class", "");
					string text = dienstInformatieNode.InnerText;
					string betreiderText = "Betreiber:";
					if (!string.IsNullOrEmpty(text))
					{
						if (text.Contains(betreiderText) || text.Contains("Operator:"))
						{
							// "Operator:" is used only when "Betreiber:" is absent.
							int index = text.IndexOf(betreiderText);
							if (index < 0)
							{
								betreiderText = "Operator:";
								index = text.IndexOf(betreiderText);
							}
							text = text.Substring(index);
							// The text is cut at the first line break so only the operator line
							// remains. "\r\n" is checked before "\n" so no stray "\r" is left.
							if (text.Contains("\r\n"))
							{
								text = text.Substring(0, text.IndexOf("\r\n"));
							}
							else if (text.Contains("\n"))
							{
								text = text.Substring(0, text.IndexOf("\n"));
							}
							text = text.Replace(betreiderText, string.Empty);
							result = text;
						}
					}
				}
				return result.Trim();
			}

			/// <summary>
			/// Get data
			/// </summary>
			/// <param name="stations"></param>
			/// <param name="arrivalTimes"></param>
			/// <param name="departureTimes"></param>
			/// <param name="platforms"></param>
			private void GetDatas(List<string> stations, List<string> arrivalTimes, List<string> departureTimes, List<string> platforms)
			{
				/*$(.station:not(.tqHeadline):not(.station.current))*/
				var stationNodes = HtmlDocument.DocumentNode.Descendants("div").Where(n => n.HasClass("station") && n.ParentNode != null && !n.ParentNode.HasClass("tqHeadline") && !n.ParentNode.HasClass("current"));
				/*$(.arrival:not(.tqHeadline):not(.stations.current))*/
				var arrivalNodes = HtmlDocument.DocumentNode.Descendants("div").Where(n => n.HasClass("arrival") && n.ParentNode != null && !n.ParentNode.HasClass("tqHeadline") && !n.ParentNode.HasClass("current"));
				/*$(.departure:not(.tqHeadline):not(.stations.current))*/
				var departureNodes = HtmlDocument.DocumentNode.Descendants("div").Where(n => n.HasClass("departure") && n.ParentNode != null && !n.ParentNode.HasClass("tqHeadline") && !n.ParentNode.HasClass("current"));
				// All four queries exclude nodes whose parent has class tqHeadline or current, so
				// the header row and the current-position row are not read.
				var currentNodes = HtmlDocument.DocumentNode.Descendants("div").Where(n => n.HasClass("platform") && n.ParentNode != null && !n.ParentNode.HasClass("tqHeadline") && !n.ParentNode.HasClass("current"));

				foreach (var station in stationNodes)
				{
					// First() throws when a station div has no <a> child.
					stations.Add(station.ChildNodes.Where(n => n.Name == "a").First().InnerText);
				}

				departureTimes.AddRange(GetContentHL(departureNodes));
				arrivalTimes.AddRange(GetContentHL(arrivalNodes));
				List<string> platformNodes = GetContentHL(currentNodes);
				// The first platform entry is dropped, so platforms can be one shorter than the
				// other lists and index-aligned with them only from the second stop on.
				platforms.AddRange(platformNodes.Skip(1)); // First node is never there?
			}

			/// <summary>
			/// Get content HL
			/// </summary>
			/// <param name="nodes"></param>
			/// <returns></returns>
			private List<string> GetContentHL(IEnumerable<HtmlNode> nodes)
			{
				List<string> result = new List<string>();
				foreach (var node in nodes)
				{
					// A node without tqContentHL still adds "". This keeps arrival and departure
					// lists index-aligned with the nodes.
					HtmlNode contentNode = node.ChildNodes.FirstOrDefault(n => n.HasClass("tqContentHL"));

					// Sometimes, there is no arrival/departure/platform
					if (contentNode != null)
					{
						int index = node.ChildNodes.GetNodeIndex(contentNode);
						index++;
						// The value is the sibling right after the tqContentHL label. An exception
						// is thrown when the label is the last child.
						string content = node.ChildNodes[index].InnerText;
						// In combinedPlatformRis blocks that sibling may be a bare newline, and
						// the real value is one node further on.
						if (content == "\n" && node.ParentNode.GetAttributeValue("class", "") == "combinedPlatformRis" && node.ChildNodes.Count > index + 1)
						{
							// DB has clocks all over the place in their Html
							content = node.ChildNodes[index + 1].InnerText;
						}
						// Removes every "an" and "ab" substring, not just a prefix: "an 12:30"
						// gives "12:30".
						content = content.Replace("\n", "")?.Replace("an", "")?.Replace("ab", "")?.Trim();
						result.Add(content);
					}
					else
					{
						result.Add("");
					}
				}
				return result;
			}

			private string GetCleanString(string text)
			{
				if (!string.IsNullOrEmpty(text))
				{
					return text.Replace("&nbsp;", "").Replace("\n", "");
				}
				return text;
			}

		/// <summary>
		/// Get the rendered DOM from the Chromium browser.
		/// </summary>
		/// <returns>
		/// (string) full rendered DOM
		/// </returns>
		public async Task<string> GetPageHtmlAsync()
		{
			// Throws unless the browser exists and JavaScript can run in the main frame. Callers
			// must be ready for InvalidOperationException, not a null.
			if (webBrowser.IsBrowserInitialized && webBrowser.CanExecuteJavascriptInMainFrame)
			{
				// JS to get the full DOM
				string pageDomScript = "document.documentElement.outerHTML";

				// async call to retrieve the value
				JavascriptResponse response = await webBrowser.GetMainFrame().EvaluateScriptAsync(pageDomScript);

				// verify whether operation succeeded
				if (response.Success && response.Result != null)
				{
					// cast result to string and return
					return response.Result.ToString();
				}
			}

			throw new InvalidOperationException("Unable to retrieve HTML from the browser.");
		}

		/// <summary>
		/// Unlike GetPageHtmlAsync, this returns null on failure instead of throwing.
		/// </summary>
		public async Task<string> GetRenderedDomAsync(ChromiumWebBrowser browser)
		{
			// JS to get the full DOM
			const string script = "document.documentElement.outerHTML";

			// async call to retrieve the value
			JavascriptResponse response = await browser.EvaluateScriptAsync(script);

			// verify whether operation succeeded
			return (response.Success && response.Result != null)
				? response.Result.ToString()
				: null;
		}



		private void webBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			if (OnNavigated != null)
				OnNavigated(sender, e);

		}

		private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (OnDocumentCompleted != null)
				OnDocumentCompleted(sender, e);
		}

#region Component Designer generated code     
		/// <summary>
		/// InitializeComponent
		/// </summary>
		private void InitializeComponent()
		{
            this.SuspendLayout();
            // 
            // TimetableSearchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TimetableSearchControl";
            this.Size = new System.Drawing.Size(755, 370);
            this.Load += new System.EventHandler(this.TimetableSearchControl_Load);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
