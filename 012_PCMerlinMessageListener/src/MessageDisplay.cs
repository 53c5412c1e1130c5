/*
 * Shows a request and its response as indented, syntax-highlighted XML in two read-only panes, and
 * keeps a history list of past exchanges below them. Call DisplayRequest before DisplayResponse,
 * because only the response call stores the pair, and it reuses the request text saved earlier.
 * Picking a history entry puts its saved texts back into the panes.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using VelreNexInterfaces;

namespace PCMerlinMessageListener
{
    public partial class MessageDisplay : Form, IMessageDisplay
    {
        private string request;
        private string response;
        /// <summary>
        /// Overwritten by every FormatXml call that parses. After a response that parses, it holds
        /// that response's req value, or an empty string if the response has none.
        /// </summary>
        private string msgType;
        private string syntaxXML;

        public MessageDisplay()
        {
            InitializeComponent();

            InitialiseControls();
        }

        public new void Show()
        {
            base.Show();
        }

        /* IMessageDisplay implementation */
        public void DisplayRequest(string req)
        {
            this.request = FormatXml(req);
            this.sbRequest.Document.Text = this.request;
        }

        public void DisplayResponse(string resp)
        {
            this.response = FormatXml(resp);
            this.sbResponse.Document.Text = this.response;

            // Pairs the response with the request from the last DisplayRequest call. A second
            // response with no new request repeats the old request.
            AddXmlMessageHistory(this.msgType, this.request, this.response);
        }

        private void AddXmlMessageHistory(string msgType, string req, string resp)
        {
            XmlMessage xmlMessage = new XmlMessage();
            xmlMessage.ExecutionTime = System.DateTime.Now;
            xmlMessage.MsgType = msgType;
            xmlMessage.MsgRequest = req;
            xmlMessage.MsgResponse = resp;

            lstMessageHistory.Items.Add(xmlMessage);
        }

        /// <summary>
        /// Reindents the text as XML. If loading or saving throws, the input comes back unchanged
        /// and msgType keeps its earlier value.
        /// </summary>
        private string FormatXml(string xml)
        {
            string tempString;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(xml);

                this.msgType = GetMsgType(xmlDoc);

                using (TextWriter tw = new StringWriter())
                {
                    XmlTextWriter w = new XmlTextWriter(tw);
                    w.Formatting = Formatting.Indented;
                    xmlDoc.Save(w);
                    tempString = tw.ToString();
                }
            }
            catch
            {
                tempString = xml;
            }

            return tempString;
        }

        /// <summary>
        /// Returns the inner text of the first req element in document order, or an empty string
        /// when there is none.
        /// </summary>
        private string GetMsgType(XmlDocument doc)
        {
            string retString = "";

            XmlNodeList nodeList = doc.GetElementsByTagName("req");

            foreach (XmlNode node in nodeList)
            {
                retString = node.InnerText;
                break;
            }

            return retString;
        }

        private void InitialiseControls()
        {
            InitialiseSplitter();
            InitialiseSyntaxBoxes();
        }

        private void InitialiseSplitter()
        {
            // Splits the two panes evenly, so a client height of 316 puts the splitter at 158.
            messageSplit.SplitterDistance = messageSplit.ClientSize.Height / 2;
        }

        private void InitialiseSyntaxBoxes()
        {
            this.sbRequest.Document.SetSyntaxFromEmbeddedResource(System.Reflection.Assembly.GetExecutingAssembly(), "PCMerlinMessageListener.ConfigData.XML.syn");
            this.sbResponse.Document.SetSyntaxFromEmbeddedResource(System.Reflection.Assembly.GetExecutingAssembly(), "PCMerlinMessageListener.ConfigData.XML.syn");
        }

        private void lstMessageHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlMessage msg = (XmlMessage)lstMessageHistory.SelectedItem;
            this.sbRequest.Document.Text = msg.MsgRequest;
            this.sbResponse.Document.Text = msg.MsgResponse;
        }
    }
}
