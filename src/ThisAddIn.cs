/*
 * Colours the links in the Outlook mail the user selects according to the reputation that a lookup
 * service returns for their hosts. Startup hooks the explorer's selection change. Each change
 * reads the first selected mail's HTML body and records every anchor's host, text and href in
 * three lists that share an index, then sends all the hosts in one GET request. The JSONP reply is
 * unwrapped and split into one entry per host, and ParseJson fills a Website from each entry and
 * sets the BL and CT flags that SiteTrustAlgorithm reads to pick a colour. ColorText then wraps
 * the matching link text in a font tag, writes the body back and saves the mail, so the colouring
 * persists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Tools.Outlook;
using Exception = System.Exception;
using HtmlAgilityPack;
using HtmlDocument = HtmlAgilityPack.HtmlDocument;
using System.Collections;
using System.Net;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Globalization;


namespace Cynebex
{
    /// <summary>
    /// Holds the reputation values read for one host. ParseJson fills it by hand from the parsed
    /// reply; the JsonProperty names come into play only when Json.NET serializes or deserializes
    /// the type directly.
    /// </summary>
    public class Website : IDisposable
    {
        private bool _disposed = false;
        /// <summary>
        /// Trust and TrustConfidence come from the first and second numbers of the entry's "0"
        /// array.
        /// </summary>
        [JsonProperty("0")]
        public int Trust { get; set; }
        [JsonProperty("1")]
        public int TrustConfidence { get; set; }
        [JsonProperty("target")]
        public string Target { get; set; }
        [JsonProperty("categories")]
        public Dictionary<string, int> Categories { get; set; }
        [JsonProperty("CategoriesTrust")] 
        public int CategoriesTrust { get; set; }
        [JsonProperty("CategoriesConfidence")]
        public int CategoriesConfidence { get; set; }
        /// <summary>
        /// ParseJson assigns the whole blacklists map here, while Bl and Ts keep only its last
        /// enumerated pair.
        /// </summary>
        [JsonProperty("blacklists")]
        public Dictionary<string, int> Blacklists { get; set; }
        [JsonProperty("Blacklist")] 
        public string Bl { get; set; }
        [JsonProperty("Timestamp")]
        public int Ts { get; set; }
        
        /// <summary>
        /// Dispose only clears Trust, TrustConfidence and Target and sets the flag, so the object
        /// can still be written to after this call.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
           {
                if (disposing)
                {
                    // Release your managed resources here (none).
                    Trust = 0;
                    TrustConfidence = 0;
                    Target = string.Empty;
                }
               _disposed = true;
            }
        }

    }
    /// <summary>
    /// Carries the three query values that SendUrLtoWot reads back one by one to build the lookup
    /// URL.
    /// </summary>
    public class Request
    {
        public string hosts { get; set; }
        public string callback { get; set; }
        public string key { get; set; }
    }
    public partial class ThisAddIn
    {
        #region debug

        /// <summary>
        /// Each counter goes up once whenever its stage runs, which shows in a debugger how far a
        /// selection got.
        /// </summary>
        internal static int DebugThisAddInStartup;
        internal static int DebugCurrentExplorerEvent;
        internal static int DebugChangeMailToHtml;
        internal static int DebugGetUrLsStart;
        internal static int DebugGetURLsLoop;
        internal static int DebugGetUrLSEnd ;
        internal static int DebugSendUrLtoWot;
        internal static int DebugWoTReplyParse;
        internal static int DebugParseJsonStart;
        internal static int DebugParseJsonEnd;
        internal static int DebugColorTextStart;
        internal static int DebugColorTextEnd;
        internal static int DebugSiteTrustAlgorithmStart;
        internal static int DebugSiteTrustAlgorithmSwitch;
        internal static int DebugSiteTrustAlgorithmEnd;
     
        #endregion

    /// <summary>
    /// The mail being scanned; it is replaced on each selection, and ColorText writes its body and
    /// saves it.
    /// </summary>
    internal Microsoft.Office.Interop.Outlook.MailItem TheCurrentMailitem;
    /// <summary>
    /// CurrentUrls, HrefAttributes and InnerHtml get one entry per anchor in the same pass, so
    /// index i in each list refers to the same link; ParseJson depends on this when it picks
    /// InnerHtml entries by CurrentUrls[index].
    /// </summary>
    internal List<string> CurrentUrls;
    internal List<string> HrefAttributes;
    internal List<string> InnerHtml;    
    /// <summary>
    /// When true, SiteTrustAlgorithm also shows a message box for blacklisted links and for threat
    /// category codes.
    /// </summary>
    internal bool MessageBoxFlag { get; set; } 
    internal MailItem MailItem { get; set; }
    /// <summary>
    /// Working copy of the selected mail's HTML body, which ColorText edits and writes back.
    /// </summary>
    internal string _myMail;
    /// <summary>
    /// Hex colour for ColorText's font tag. It is reset to green for each reply entry and set to
    /// red by a blacklist or by some category codes.
    /// </summary>
    internal string fc { get; set; }
    internal string Jresults { get; set; }
    internal string CurrentEmail { get; set; }
    /// <summary>
    /// Tags counts the hosts found and Tags2 the href values; both are set in the same loop, so
    /// they match.
    /// </summary>
    internal int Tags { get; set; }
    internal int Tags2 { get; set; }
    /// <summary>
    /// BL and CT are set for each reply entry by ParseJson and read by SiteTrustAlgorithm for every
    /// link of that entry.
    /// </summary>
    internal bool BL { get; set; }
    internal bool CT { get; set; }
    internal float CTI { get; set; }

    /// <summary>
    /// When true, SiteTrustAlgorithm restarts CTI from the trust values; otherwise the category
    /// weights add to whatever CTI already held.
    /// </summary>
    internal bool Flag { get; set; }
   
    public Website Ws { get; set; }
    /// <summary>
    /// Kept in a field so the Explorer wrapper, and with it the SelectionChange subscription, stays
    /// reachable.
    /// </summary>
    private Explorer _currentExplorer;
    internal string CurrentUrl { get; set; }
    internal string CurrentInnerHtml { get; set; }
    internal bool UrLsSentToWot { get; set; }


        /// <summary>
        /// Runs on each selection change. State from the previous mail is cleared first, so the
        /// lists only ever hold one mail's links.
        /// </summary>
        private void CurrentExplorer_Event()
        {
            CurrentUrls.Clear();
            HrefAttributes.Clear();
            InnerHtml.Clear();
            CurrentInnerHtml = "";
            CurrentUrl = "";
            UrLsSentToWot = false;
         
            try
            {
                // Outlook's Selection is 1-based, so [1] is the first item. With several items
                // selected only that one is scanned, and items that are not mail are ignored.
                if (Application.ActiveExplorer().Selection.Count > 0)
                {
                    Object selObject = Application.ActiveExplorer().Selection[1];
                    if (selObject is MailItem)
                    {
                        DebugCurrentExplorerEvent ++;
                        TheCurrentMailitem = selObject as Microsoft.Office.Interop.Outlook.MailItem;

                        _myMail = TheCurrentMailitem.HTMLBody;

                        ChangeMailToHtml(_myMail);

                    }

                }
            }
            catch (Exception e)
            {
                string errorStatus = e.Message;
                // Wraps the error and rethrows it out of the event handler.
                throw new Exception("Additional information...", e);
            }

        }

        /// <summary>
        /// HtmlAgilityPack repairs nested tags while parsing. The text loaded is _myMail, which the
        /// caller passes as mail anyway.
        /// </summary>
        private void ChangeMailToHtml(String mail)
        {
            var doc = new HtmlDocument {OptionFixNestedTags = true};
            try
            {
                doc.LoadHtml(_myMail);
                // SelectNodes returns null when nothing matches, so a mail with no links is skipped.
                if (doc.DocumentNode.SelectNodes("//a[@href]")?.Count > 0)
                {
                    DebugChangeMailToHtml ++;
                    GetUrLs(doc);
                }
            }
            catch (Exception e)
            {
                string errorStatus = e.Message;
                throw new Exception(" Exception in ChangeMailToHtml...",e);
            }

        }

        /// <summary>
        /// Returns false when an href is not an absolute URI or when any later step throws,
        /// including errors rethrown from the lookup and parsing. ChangeMailToHtml does not read
        /// the result.
        /// </summary>
        private bool GetUrLs(HtmlDocument doc)
        {
            
            DebugGetUrLsStart ++;

            try
            {
                var parseerror = new ArrayList();

                if (doc.ParseErrors != null && doc.ParseErrors.Any())
                {

                    foreach (var err in doc.ParseErrors)
                    {
                        parseerror.Add(err.ToString());
                    }
                }

                if (doc.DocumentNode.SelectNodes("//a[@href]").Count() != 0)
                {
                    foreach (HtmlNode link in doc.DocumentNode.SelectNodes("//a[@href]"))
                   {
                       HtmlAttribute currentHrefValue = link.Attributes["href"];

                       DebugGetURLsLoop ++;

                        // A relative or malformed href throws UriFormatException here, which ends
                        // the whole scan; the lists stay for the next CurrentExplorer_Event call
                        // to clear.
                        var val = new Uri(currentHrefValue.Value.ToString(CultureInfo.InvariantCulture));

                       var url = new Uri(val.GetLeftPart(UriPartial.Path));
                       
                       CurrentUrl = url.ToString();

                        if (CurrentUrl != null)
                        {
                            CurrentUrls.Add(url.Host);
                        }

                        // The anchor's inner markup is stored as it stands, because ColorText
                        // later searches for exactly this text in the body.
                        CurrentInnerHtml = link.InnerHtml;
                        
                        InnerHtml.Add(CurrentInnerHtml);
                        HrefAttributes.Add(currentHrefValue.Value);
                   }
                }

                DebugGetUrLSEnd ++;

                Tags = CurrentUrls.Count;
                Tags2 = HrefAttributes.Count;
                    
                if(Tags > 0)
                {
                    // UrLsSentToWot is cleared on each selection, so each selected mail is looked up.
                    if(!UrLsSentToWot)
                    {
                        // Lookup and parse failures arrive here as exceptions and end in the
                        // general catch below.
                        if (SendUrLtoWot(CurrentUrls) != true)
                        {
                            MessageBox.Show("Web Service is temporarily unavailable.\r\n                                         Please ensure that you have internet connectivity");
                        }
                    }
                 }              
            }

            catch (UriFormatException e)
            {
                string errorStatus = e.Message;
                CurrentUrl = null;
                return false;
            }

            catch (Exception e)
            {
                string errorStatus = e.Message;
                return false;
            }

           return true;

        }

        /// <summary>
        /// Sends every host in CurrentUrls in a single request, so a mail with three links makes
        /// one call.
        /// </summary>
        private bool SendUrLtoWot(IEnumerable<string> hreftags)
        {

            DebugSendUrLtoWot ++;
            
            UrLsSentToWot = false;

            fc = "00ff00";

            //*****Send to WoT and Get JSON
            Request r = new Request();

            // Hosts a.example and b.example give "a.example/b.example/", with a trailing slash. A
            // host that appears in several links is sent once for each link.
            var sb = new StringBuilder();
            foreach (var item in CurrentUrls)
            {
                sb.Append(item).Append("/");
            }

            r.hosts = sb.ToString();
            r.callback = "process";
            r.key = "YOUR_WOT_API_KEY";

            // WOT_API_URL, where it is set, points the lookup at another server.
            string url = (Environment.GetEnvironmentVariable("WOT_API_URL") ?? "http://api.mywot.com") + "/0.4/public_link_json2?hosts=" + r.hosts +
                "&callback=" + r.callback + "&key=" + r.key;

            try
            {

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);

                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "GET";

                HttpWebResponse httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                using (StreamReader streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var result = streamReader.ReadToEnd();
                    // With callback "process" the reply looks like process({...}). Substring(8,
                    // Length - 9) removes the eight characters of "process(" and the final ")",
                    // leaving the JSON object. A reply shorter than nine characters throws here
                    // and is caught in GetUrLs.
                    Jresults = result.Substring(8, result.Length - 9);

                    WoTReplyParse(Jresults);
                }
            }

            catch (WebException eW)
            {
                // Shows the web error, then rethrows it wrapped; GetUrLs catches it and returns
                // false.
                MessageBox.Show(eW.ToString());
                throw new Exception("Error in SendURLtoWOT Method...", eW);
            }

            // Set only after the reply has been parsed and every link coloured.
            UrLsSentToWot = true;
            return true;

        }
           
        /// <summary>
        /// Parses the unwrapped reply and passes each top-level property, as its own indented text,
        /// to ParseJson; children that are not properties are dropped.
        /// </summary>
        public void WoTReplyParse(String jresults)
        {
            
            DebugWoTReplyParse++;

            try
            {
                List<string> ScrubbedJson = new List<string>();

                var parsedJson = JToken.Parse(jresults);

                foreach (JToken j in parsedJson.Children())
                {
                    // JProperty is a JToken that represents property in a JObject
                    var jProp = j as JProperty;
                    if (jProp != null)
                    {
                        ScrubbedJson.Add(j.ToString());          
                    }
                }

                ParseJson(ScrubbedJson);

            }
            catch (Exception e)
            {
                // A failure inside ParseJson shows two boxes, ParseJson's own and then this one,
                // before GetUrLs catches the rethrow.
                MessageBox.Show(e.ToString());
                throw new Exception("Error in JsonParse Method...",e);
            }
        }

        
        /// <summary>
        /// Each string is one host's property text. A single Website, also published as Ws, is
        /// reused for every entry, so a value an entry lacks keeps the value from an earlier entry.
        /// </summary>
        private void ParseJson( List<string> list)
        {
         
            Website website = Ws = new Website();

            DebugParseJsonStart++;

            try
            {
                Dictionary<Int32, int> categories = new Dictionary<int, int>();
                Dictionary<string, int> blacklist = new Dictionary<string, int>();

                foreach (string item in list)
                {
                    CT = false;         //for each web we need to clear this flage
                    BL = false;         //for each web we need to clear this flage
                    fc = "00ff00";

                    categories = new Dictionary<Int32, int>();
                    blacklist = new Dictionary<string, int>();

                    var currentUrlJson = item;

                    //begin split target from category value for scan

                    var s = Regex.Split(currentUrlJson, Environment.NewLine);

                   var charcount = s[0].Length; 
                   // The first line of each property text is its quoted name followed by a colon,
                   // a space and an opening brace, so cutting the leading quote and the last four
                   // characters leaves the bare host used as the key below. This depends on
                   // Json.NET's indented ToString layout, whose line breaks are Environment.NewLine.
                   var target = s[0].Substring(1, charcount - 5);

                    // Wrapping the property text in braces makes it a complete object again, {
                    // "host": {...} }, so it can be indexed by the target cut out above.
                    var scanMe = "{ " + currentUrlJson + " }";

                    //end

                    JObject json = JObject.Parse(scanMe);
                  

                     JObject secondJson = json[target].Value<JObject>();


                    var targetProperty = secondJson["target"];
                    website.Target = targetProperty.ToString();   //name of the JSON in WOT
                    // The "0" value is an array; when it is absent, Trust and TrustConfidence keep
                    // their earlier values.
                    var trust = secondJson["0"];
                    if (trust != null)
                    {
                        website.Trust = Convert.ToInt32(trust[0]);
                        website.TrustConfidence = Convert.ToInt32(trust[1]);
                    }

                     // This is a text search over the whole entry, not a key lookup.
                     if (scanMe.Contains("categories") == true)
                    {
                        CT = true;
                        // Category codes become the keys and their confidences the values.
                        categories = JsonConvert.DeserializeObject<Dictionary<int, int>>(secondJson["categories"].ToString());

                        // Only the last pair enumerated survives these assignments; taking the
                        // codes from the highest down leaves the lowest, the most severe group
                        // (1xx), for SiteTrustAlgorithm.
                        foreach (var element in categories.OrderByDescending(category => category.Key))
                        {
                            website.CategoriesTrust = element.Key;
                            website.CategoriesConfidence = element.Value;

                        }
                    }

                    if (scanMe.Contains("blacklists") == true)
                    {
                        BL = true;
                        int bltsCount = 0;
                        var keys = new string[0];
                        var values = new int[0];
                      

                        blacklist = JsonConvert.DeserializeObject<Dictionary<string, int>>(secondJson["blacklists"].ToString());
                        website.Blacklists = blacklist;
                        keys = new string[blacklist.Count];
                        values = new int[blacklist.Count];

                        // After the loop, Bl and Ts hold the last pair enumerated.
                        foreach (var element in blacklist)
                        {
                            keys[bltsCount] = element.Key;
                            values[bltsCount] = element.Value;

                            website.Bl = keys[bltsCount];
                            website.Ts = values[bltsCount];

                            bltsCount = bltsCount + 1;

                        }
                    }

                    DebugParseJsonEnd ++;

                    // Each link whose host this entry is for is scored and coloured; a text that two
                    // such links share is coloured once.
                    foreach (var inner in InnerHtml.Where((text, index) => CurrentUrls[index] == target).Distinct().ToList())
                    {
                        // CurrentInnerHtml carries the link text into SiteTrustAlgorithm and
                        // ColorText. CurrentUrl still holds the last link scanned in GetUrLs, so
                        // messages name that link.
                        CurrentInnerHtml = inner;
                        // CategoriesTrust holds a category code, which becomes the switch value in
                        // SiteTrustAlgorithm.
                        SiteTrustAlgorithm(website.CategoriesTrust, website.CategoriesConfidence);
                    }

                
                }    // ends foreach
            }   // ends try

         

            catch (Exception e)
            {

                MessageBox.Show(e.ToString());
                throw new Exception("Error in ParseList Method...", e);
            }

            

        }

        /// <summary>
        /// Wraps the current link text in a bold font tag coloured fc, swaps it into the body, then
        /// writes the body to the mail and saves it, so every coloured link costs one save.
        /// </summary>
        private void ColorText(string c1)
        {
            
            DebugColorTextStart ++;

            // Both values are copied before CurrentInnerHtml is overwritten, so the search text is
            // still the unmodified link text.
            var xInner = CurrentInnerHtml;   //this is the text with in the link
            var xHref = CurrentUrl;          // the hrefr attribute assigned to the link
            
            // With fc "ff0000" and link text Pay now, this gives <font color="ff0000"><b>Pay
            // now</b></font>.
            CurrentInnerHtml = @"<font color=""" + fc + @"""><b>" + CurrentInnerHtml + @"</b></font>";

            int result;

            Int32.TryParse(CurrentInnerHtml, out result);

            if (Convert.ToBoolean(result))
        {
            CurrentUrl = @"<font color=""fc""><b>" + CurrentUrl + @"</b></font>";           
                _myMail = _myMail.Replace(xHref, CurrentUrl);
            }

            
            // Only the link text standing whole between tags is replaced, not the same words
            // inside other text or markup.
            _myMail = _myMail.Replace(">" + xInner + "<", ">" + CurrentInnerHtml + "<");
            
            DebugColorTextEnd++;

            // Writing HTMLBody replaces the whole body with the edited copy.
            TheCurrentMailitem.HTMLBody = _myMail;
            TheCurrentMailitem.Save();

        }

        /// <summary>
        /// Picks fc for the current link. A blacklist entry wins and returns early; otherwise a
        /// category code adjusts CTI and may turn fc red. ColorText is then applied. Every path
        /// returns true.
        /// </summary>
        private bool SiteTrustAlgorithm(int cata , int confidence)
         {

             DebugSiteTrustAlgorithmStart ++;
      
             if (BL)
             {

                 // Red, so a blacklist entry overrides any category result.
                 fc = "ff0000";
                 
                 if (MessageBoxFlag)
                 {
                     MessageBox.Show(CurrentUrl + " Has been blacklisted by Web of Trust\r\n");
                     
                 }

                 ColorText(CurrentInnerHtml);

                 // Ws is the Website that ParseJson fills.
                 Ws.Dispose();

                 // The category switch is skipped for blacklisted entries.
                 return true;
             }

            if(CT == true)
            {
                if(Flag == true)
                {
                CTI = 0;

                // With Trust 80 and TrustConfidence 50, logbase is 20 and mathconfidence is 0.5,
                // so CTI = 50 - 10 = 40.
                var logbase = 100 - Ws.Trust;
                var mathconfidence = Ws.TrustConfidence / 100.0f;

                CTI = 50 - (mathconfidence * logbase);
                }
                DebugSiteTrustAlgorithmSwitch ++;
                // Codes 101, 103, 104, 105, 205 and 206 subtract up to 100; 202, 203 and 204 up to
                // 50; 303 and 401 up to 25; 501 nothing. Only 101, 103, 104, 105 and 205 set fc or
                // show a message, and a code not listed leaves CTI unchanged.
                switch (cata)
                {

                        //security threat
                    case 101:
                        // confidence / 100f is float division, so a confidence below 100 counts in part.
                        CTI = CTI - (100 * (confidence / 100f));

                        fc = "ffff0000";
                        if (MessageBoxFlag)
                        {
                            MessageBox.Show(CurrentUrl + " Has been blacklisted by Web of Trust\r\n");


                        }

                       
                        break;
                    case 103:
                        CTI = CTI - (100 * (confidence / 100f));

                        fc = "ffff0000";
                        if (MessageBoxFlag)
                        {
                            MessageBox.Show(CurrentUrl + " Has been blacklisted by Web of Trust\r\n");


                        }

                        
                        break;
                    case 205:
                        CTI = CTI - (100 * (confidence / 100f));

                        fc = "ffff0000";
                        if (MessageBoxFlag)
                        {
                            MessageBox.Show(CurrentUrl + " Has been blacklisted by Web of Trust\r\n");                           
                        }

                        
                        break;

                    case 206:
                        CTI = CTI - (100 * (confidence / 100f));
                        break;
                    case 104:
                        CTI = CTI - (100 * (confidence / 100f));

                        fc = "ffff0000";
                        if (MessageBoxFlag)
                        {
                            MessageBox.Show(CurrentUrl + " Has been blacklisted by Web of Trust\r\n");


                        }

                        
                        break;
                    case 105:
                        CTI = CTI - (100 * (confidence / 100f));

                        fc = "ffff0000";
                        if (MessageBoxFlag)
                        {
                            MessageBox.Show(CurrentUrl + " Has been blacklisted by Web of Trust\r\n");


                        }

                       
                        break;
                        //warnings
                    case 204:
                    
                        // With confidence 60, 50 * 0.6 = 30 is subtracted.
                        CTI = CTI - (50 * (confidence / 100f));
                    
                        break;
                    case 401:
                        CTI = CTI - (25 * (confidence / 100f));

                        break;
                    case 203:
                    
                        CTI = CTI - (50 * (confidence / 100f));
                   
                        break;
                    case 202:
                        CTI = CTI - (50 * (confidence / 100f));

                        break;
               
                    case 303:
                    
                        CTI = CTI - (25 * (confidence / 100f));
                    
                        break;
                   
                        //Safe
                    case 501:
                    
                         CTI = CTI + (0 * (confidence / 100f));
                    
                        break;
              
                }


          }

            DebugSiteTrustAlgorithmEnd++;
            // Also reached when CT is false, so a link with neither flag is coloured with the
            // green that ParseJson set.
            ColorText(CurrentInnerHtml);


            return true;
    }

    /// <summary>
    /// Shows the given strings in one message box, each followed by a CRLF; an empty list shows an
    /// empty box.
    /// </summary>
    public void DisplayMembers(List<string> hrefTags)
        {
            string resultValue = hrefTags.Aggregate(string.Empty, (current, s) => current + s.ToString(CultureInfo.InvariantCulture) + "\r\n");
            MessageBox.Show(resultValue);
        }
        
     /// <summary>
     /// The lists are created before the handler is attached, because CurrentExplorer_Event clears
     /// them on its first call.
     /// </summary>
     private void ThisAddIn_Startup(object sender, System.EventArgs e)
        {
            DebugThisAddInStartup ++;
            CurrentUrls = new List<string>();
            HrefAttributes = new List<string>();
            InnerHtml = new List<string>();
            _currentExplorer = Application.ActiveExplorer();
            // Only the explorer that is active at startup is watched.
            _currentExplorer.SelectionChange += new ExplorerEvents_10_SelectionChangeEventHandler(CurrentExplorer_Event);
        }

     private void ThisAddIn_Shutdown(object sender, System.EventArgs e)
        {


        }

     /// <summary>
     /// Called from FinishInitialization before OnStartup, so both handlers are in place before
     /// Startup is raised.
     /// </summary>
     private void InternalStartup()
     {
         this.Startup += new System.EventHandler(ThisAddIn_Startup);
         this.Shutdown += new System.EventHandler(ThisAddIn_Shutdown);
     }
        
    }
}
