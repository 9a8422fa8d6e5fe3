/*
 * Defines the node types used in the program's trees, all derived from BaseNode, which extends the
 * Aga tree Node with an identity (Nbr), a description, an image index and two untyped payload
 * slots. BaseNode also supplies a deep copy by round-tripping a node through XmlSerializer.
 * Serialize writes the object as indented UTF-8 XML into memory and loads it into an XmlDocument.
 * Deserialize reads such a document back into a new object of a given type, and Copy chains the
 * two using the node's runtime type. The subclasses mostly hold data for questions, subjects,
 * classes, groups, exams and papers; QuestionNode alone derives values, mapping its stored answer
 * to a letter and reformatting an eight-character version string.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Aga.Controls.Tree;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;
using Point=Aga.Controls.Tree.Point;

namespace SelvaRa.TreeHelper
{
    /// <summary>
    /// BaseNode.
    /// </summary>
    public class BaseNode : Aga.Controls.Tree.Node
    {
        /// <summary>
        /// Backing field for Nbr; the XML round trip reaches it only through the public Nbr
        /// property, since XmlSerializer skips private fields.
        /// </summary>
        private string nbr;
        private string descr;
        /// <summary>
        /// Protected so subclasses can set the image index directly, bypassing the ImageIndex
        /// property.
        /// </summary>
        protected int imageIndex;
        /// <summary>Any tagged object</summary>
        public object Tag = null;
        /// <summary>
        /// Like Tag, a public object field, so Serialize writes whatever it holds; the value must
        /// be of a type XmlSerializer can handle, or Serialize throws.
        /// </summary>
        public object Content;

        /// <value>Element's identity</value>
        public string Nbr { get { return nbr; } set { nbr = value; } }

        /// <value>Element's description</value>
        public string Descr { get { return descr; } set { descr = value; } }

        /// <summary>
        /// Always returns an empty string; with no setter, XmlSerializer leaves it out of the XML.
        /// </summary>
        public string NullString { get { return ""; } }

        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; } }
        
        /// <summary>Initializes a new instance of the BaseNode class.</summary>
        public BaseNode(string id)
            : base(id)
        {
            // Both constructors set the same dark blue text colour, so every node type starts out
            // alike whichever constructor built it.
            this.TextColor = Color.DarkBlue;
        }

        /// <summary>Initializes a new instance of the BaseNode class.</summary>
        public BaseNode()
        {
            // Used by the serializer and by code that assigns Id afterwards, as TreeNodeHelper
            // does.
            this.TextColor = Color.DarkBlue;
        }

        /// <summary>Serializes an object to XmlDocument.</summary>
        /// <param name="o">Object</param>
        /// <returns>XmlDocument</returns>
        public static XmlDocument Serialize(object o)
        {
            // The serializer is built for the runtime type, so a QuestionNode passed in as object
            // is written with all of its own public members, not just BaseNode's.
            XmlSerializer xs = new XmlSerializer(o.GetType());
            // The whole document is built in memory; nothing touches disk.
            MemoryStream out1 = new MemoryStream();
            // A UTF8Encoding built without arguments emits no byte-order mark, so the string
            // decoded below starts directly with the XML declaration.
            XmlTextWriter writer = new XmlTextWriter(out1, new UTF8Encoding());
            writer.Formatting = Formatting.Indented;
            writer.IndentChar = ' ';
            // Five spaces per nesting level; this affects only the layout of the text, not the
            // loaded document.
            writer.Indentation = 5;
            // Holds any failure so it can be rethrown after the writer and stream are closed in
            // the finally block.
            Exception ex = null;
            try
            {
                xs.Serialize(writer, o);

                XmlDocument doc = new XmlDocument();
                // ToArray copies every byte written so far, so this must run after Serialize has
                // written the object.
                string docString = Encoding.UTF8.GetString(out1.ToArray());
                // Parsing the text gives the caller an editable XmlDocument instead of raw bytes.
                doc.LoadXml(docString);

                return doc;
            }
            catch (Exception e)
            {
                // The exception is captured here, not rethrown, so the finally block can close the
                // streams first.
                ex = e;
            }
            finally
            {
                writer.Close();
                out1.Close();
                // Rethrows the captured failure only after cleanup, so the caller still sees
                // serialization errors.
                if (ex != null)
                    throw ex;
            }
            return null;
        }

        /// <summary>Deserializes an XmlDocument to an object.</summary>
        /// <param name="xml">XmlDocument</param>
        /// <param name="type">Object type</param>
        /// <returns>Derserialized object</returns>
        public static object Deserialize(XmlDocument xml, Type type)
        {
            // The type argument decides the result type; it has to match the root element that
            // Serialize wrote for the same type.
            XmlSerializer serializer = new XmlSerializer(type);
            // The document is turned back into text and then into UTF-8 bytes, so the reader gets
            // a stream in the same encoding that Serialize produced.
            string docString = xml.OuterXml.ToString();
            byte[] bytes = Encoding.UTF8.GetBytes(docString);
            MemoryStream ms = new MemoryStream(bytes);

            XmlReader reader = new XmlTextReader(ms);
            // Same capture-then-rethrow pattern as Serialize: the reader is closed before any
            // failure reaches the caller.
            Exception ex = null;
            try
            {
                object deser = serializer.Deserialize(reader);
                return deser;
            }
            catch (Exception e)
            {
                ex = e;
            }
            finally
            {
                reader.Close();
                if (ex != null)
                    throw ex;
            }
            return null;
        }

        /// <summary>Clones an object</summary>
        public static object Copy(BaseNode n)
        {
            // Produces an independent object by writing the node to XML and reading it back. Only
            // public read/write properties and public fields survive, and the node type needs a
            // public parameterless constructor. That is why several subclasses declare an empty
            // one. The caller must cast the returned object back to the node type.
            XmlDocument x = Serialize(n);
            return Deserialize(x, n.GetType());
        }

    }

    /// <summary>
    /// Node of question.
    /// </summary>
    public class QuestionNode : BaseNode
    {
        /// <summary>
        /// Defaults to an empty string, so OrderNo is never null even before QuestionHelper fills
        /// it from ChildOrderNo.
        /// </summary>
        private string orderNo = "";
        /// <summary>
        /// Set by QuestionHelper to qtChild for a question inside a group, qtCombo for the group
        /// itself and qtSingle otherwise.
        /// </summary>
        public QuestionType QuestionType;
        public string SubjectID;
        public string SubjectNbr;
        public string ParentID;
        /// <summary>
        /// Filled from the NoOfChildren column only when that column is not DBNull; otherwise it
        /// stays 0.
        /// </summary>
        public int NoOfChildren;
        public int IntOrder;
        private bool skipAnswers;
        private bool childSwapYN;

        /// <summary>
        /// QuestionHelper stores a letter here, or "-" when the answer number is out of range or
        /// the question is a group.
        /// </summary>
        private string theAnswer;
        private int noOfAnswers;
        private string a1;
        private string a2;
        private string a3;
        private string a4;
        private string a5;
        private bool a1Swap;
        private bool a2Swap;
        private bool a3Swap;
        private bool a4Swap;
        private bool a5Swap;
        /// <summary>
        /// Defaults to an empty string; nothing shown in these files sets it.
        /// </summary>
        private string swapallow = "";
        /// <summary>
        /// Defaults to "00" until QuestionHelper copies the row's ClassNbr into it.
        /// </summary>
        private string qclass = "00";
        public string ClassID;
        /// <summary>
        /// Default text used until QuestionHelper copies the row's Diff value into it.
        /// </summary>
        private string diff = "Trung bình";
        public string DiffID;
        /// <summary>
        /// QuestionHelper sets this to "0" when the row's used value is empty or "0", and to the
        /// row's value otherwise.
        /// </summary>
        private string used = "";
        /// <summary>
        /// Holds the reformatted text produced by the QVersion setter, never the raw input.
        /// </summary>
        private string qVersion = "";
        public string MentalID = "";

        /// <summary>Initializes a new instance</summary>
        public QuestionNode(string id):base(id) { }

        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }

        /// <summary>Ignores/include question on exam or sample paper</summary>
        public bool SkipAnswers
        {
            get { return skipAnswers; }
            set { skipAnswers = value; }
        }
        
        /// <summary>Not ignore, switch position of child question in combo</summary>
        public bool ChildSwapYN
        {
            get { return childSwapYN; }
            set { childSwapYN = value; }
        }

        /// <summary>Order of correct answer</summary>
        public string TheAnswer
        {
            get { return theAnswer; }
            set { theAnswer = value; }
        }

        /// <value>Letter of correct answer</value>
        public string SwapAnswer
        {
            // Compares the stored answer with each answer text in order A1 to A5 and returns the
            // letter of the first match. For example, if theAnswer equals a3 but not a1 or a2, the
            // result is "C". A null theAnswer throws on Equals, and that is caught, so the result
            // is "". No match also gives "".
            get {
                try
                {
                    if (theAnswer.Equals(a1)) return "A";
                    if (theAnswer.Equals(a2)) return "B";
                    if (theAnswer.Equals(a3)) return "C";
                    if (theAnswer.Equals(a4)) return "D";
                    if (theAnswer.Equals(a5)) return "E";
                }
                catch {}
                return ""; 
            }
        }

        public int NoOfAnswers
        {
            get { return noOfAnswers; }
            set { noOfAnswers = value; }
        }

        /// <summary>Answer one</summary>
        public string A1
        {
            get { return a1; }
            set { a1 = value; }
        }

        /// <summary>Answer two</summary>
        public string A2
        {
            get { return a2; }
            set { a2 = value; }
        }

        /// <summary>Answer three</summary>
        public string A3
        {
            get { return a3; }
            set { a3 = value; }
        }

        /// <summary>Answer four</summary>
        public string A4
        {
            get { return a4; }
            set { a4 = value; }
        }

        /// <summary>Answer five</summary>
        public string A5
        {
            get { return a5; }
            set { a5 = value; }
        }

        /// <summary>
        /// Each AnswerNSwapYN flag is filled by QuestionHelper from the matching AnswerNSwapYN
        /// column; flags above NoOfAnswers are forced to false there.
        /// </summary>
        public bool A1Swap
        {
            get { return a1Swap; }
            set { a1Swap = value; }
        }

        /// <summary>Allows correct answer swapped with other or not</summary>
        public bool A2Swap
        {
            get { return a2Swap; }
            set { a2Swap = value; }
        }

        public bool A3Swap
        {
            get { return a3Swap; }
            set { a3Swap = value; }
        }

        public bool A4Swap
        {
            get { return a4Swap; }
            set { a4Swap = value; }
        }

        public bool A5Swap
        {
            get { return a5Swap; }
            set { a5Swap = value; }
        }

        public string SwapAllow
        {
            get { return swapallow; }
            set { swapallow = value; }
        }

        public string QClass
        {
            get { return qclass; }
            set { qclass = value; }
        }

        public string Diff
        {
            get { return diff; }
            set { diff = value; }
        }

        public string Used
        {
            get { return used; }
            set { used = value; }
        }

        public string QVersion
        {
            get { return qVersion; }
            set
            {
                // Only an eight-character value is reformatted: characters 7–8, then 5–6, then
                // 1–4, joined by slashes. For example, "12345678" becomes "78/56/1234". Any other
                // length, null or empty input clears the value to "".
                if (!string.IsNullOrEmpty(value) && 
                    value.Length == 8)
                    qVersion = value.Substring(6, 2) + "/" + 
                        value.Substring(4, 2) + "/" +
                        value.Substring(0, 4);
                else qVersion = "";
            }
        }
    }

    public class HfftNode : BaseNode
    {
        public bool IsHeader;
        /// For serialization
        public HfftNode() { }
    }

    /// <summary>
    /// Node of Template.
    /// </summary>
    public class TemplateNode : BaseNode
    {
        /// For serialization
        public TemplateNode() { }
    }

    /// <summary>
    /// Node of Subject.
    /// </summary>
    public class SubjectNode : BaseNode
    {
        /// <summary>
        /// A public field here, unlike QuestionNode, where OrderNo is a property over a field that
        /// defaults to an empty string.
        /// </summary>
        public string OrderNo;
        /// <summary>
        /// The counts in this class are kept as strings, so callers parse them before doing
        /// arithmetic.
        /// </summary>
        private string noOfQuestion;
        /// <summary>
        /// The only string here with an initial value (""); the other strings start as null.
        /// </summary>
        private string parentDescr = "";
        private string noOfSwap;
        private string realQuestions;
        public string ParentID;
        private int noOfAnswersMax;
        private bool answerOption;

        /// <value>Gets (Answer) NoOfQuestion</value>
        /// <value>Sets (Answer) NoOfQuestion</value>
        public string NoOfQuestion
        {
            get { return noOfQuestion; }
            set { noOfQuestion = value; }
        }

        public string ParentDescr
        {
            get { return parentDescr; }
            set { parentDescr = value; }
        }

        /// <summary>
        /// The property name differs from its field realQuestions; the property name is what
        /// appears in the serialized XML.
        /// </summary>
        public string RealNumOfQuests { get { return realQuestions; } set { realQuestions = value; } }

        /// <summary>
        /// Stored as an int, unlike the string counts beside it.
        /// </summary>
        public int NoOfAnswersMax
        {
            get { return noOfAnswersMax; }
            set { noOfAnswersMax = value; }
        }

        public bool AnswerOption
        {
            get { return answerOption; }
            set { answerOption = value; }
        }

        public string NoOfSwap
        {
            get { return noOfSwap; }
            set { noOfSwap = value; }
        }
        /// For serialization
        public SubjectNode() { }
    }

    /// <summary>
    /// Node of Matrix.
    /// </summary>
    /// 
    public class MatrixNode : BaseNode
    {
        /// <summary>
        /// Kept as a string, as in SubjectNode.
        /// </summary>
        private string noOfQuestion;

        /// <value>Gets (Answer) NoOfQuestion</value>
        /// <value>Sets (Answer) NoOfQuestion</value>
        public string NoOfQuestion
        {
            get { return noOfQuestion; }
            set { noOfQuestion = value; }
        }

        /// <summary>
        /// Only an id constructor is declared, so this type cannot go through BaseNode.Copy, which
        /// needs a parameterless constructor.
        /// </summary>
        public MatrixNode(string id) : base(id) { }
    }

    /// <summary>
    /// Node of Class.
    /// </summary>
    public class ClassNode : BaseNode
    {
        /// <summary>
        /// Public fields, set by whoever builds the node; like MatrixNode, only an id constructor
        /// exists.
        /// </summary>
        public string SubjectID;
        public string SubjectNbr;
        public int NoOfQuest;
        public bool HasChild;
        public string ParentID;
        public ClassNode(string id):base(id) { }
    }

    /// <summary>
    /// Node of Group.
    /// </summary>
    public class GroupNode : BaseNode
    {
        /// For serialization
        public GroupNode() { }
        /// <summary>
        /// TreeNodeHelper.AddGroup fills this from a PaperID column when the row has one; otherwise
        /// it stays null.
        /// </summary>
        public string PaperID;
    }

    /// <summary>
    /// Node of Exam.
    /// </summary>
    public class ExamNode : BaseNode
    {
        private string dFirstExecDate;

        /// <summary>
        /// The date is held as text, with no parsing or validation.
        /// </summary>
        public string FirstExecDate { get { return dFirstExecDate; } set { dFirstExecDate = value; } }

        /// For serialization
        public ExamNode() { }
    }

    /// <summary>
    /// Base node of exam paper and swap paper.
    /// </summary>
    public class EPaperNode : BaseNode
    {
        /// <summary>
        /// Header, footer and template are each kept as an ID plus a description pair; StdPaperNode
        /// and SwapPaperNode inherit all six.
        /// </summary>
        private string sHeaderID;
        private string wsHeaderDescr;
        private string sFooterID;
        private string wsFooterDescr;
        private string sTemplateID;
        private string wsTemplateDescr;

        /// <value>Gets/Sets HeaderID</value>
        public string HeaderID { get { return sHeaderID; } set { sHeaderID = value; } }

        /// <value>Gets/Sets HeaderDescr</value>
        public string HeaderDescr { get { return wsHeaderDescr; } set { wsHeaderDescr = value; } }

        /// <value>Gets/Sets FooterID</value>
        public string FooterID { get { return sFooterID; } set { sFooterID = value; } }

        /// <value>Gets/Sets FooterDescr</value>
        public string FooterDescr { get { return wsFooterDescr; } set { wsFooterDescr = value; } }

        /// <value>Gets/Sets TemplateID</value>
        public string TemplateID { get { return sTemplateID; } set { sTemplateID = value; } }

        /// <value>Gets/Sets TemplateDescr</value>
        public string TemplateDescr { get { return wsTemplateDescr; } set { wsTemplateDescr = value; } }

        /// For serialization
        public EPaperNode() { }
    }

    /// <summary>
    /// Node of exam paper.
    /// </summary>
    public class StdPaperNode : EPaperNode
    {
        /// <summary>
        /// Despite the type-like prefixes on these field names, every value, including dates, times
        /// and counts, is stored as a string.
        /// </summary>
        private string sSamplePaperID;
        private string wsSamplePaperNbr;
        private string dExecDate;
        private string iExecTime;
        private string iExecTimeAmt;
        private string iNoOfQuestions;
        private string iNoOfAnswers;

        /// <value>Gets/Sets SamplePaperID</value>
        public string SamplePaperID { get { return sSamplePaperID; } set { sSamplePaperID = value; } }

        /// <value>Gets/Sets SamplePaperNbr</value>
        public string SamplePaperNbr { get { return wsSamplePaperNbr; } set { wsSamplePaperNbr = value; } }

        /// <value>Gets/Sets ExecDate</value>
        public string ExecDate { get { return dExecDate; } set { dExecDate = value; } }

        /// <value>Gets/Sets ExecTime</value>
        public string ExecTime { get { return iExecTime; } set { iExecTime = value; } }

        /// <value>Gets/Sets ExecTimeAmt</value>
        public string ExecTimeAmt { get { return iExecTimeAmt; } set { iExecTimeAmt = value; } }

        /// <value>Gets/Sets NoOfQuestions</value>
        public string NoOfQuestions { get { return iNoOfQuestions; } set { iNoOfQuestions = value; } }

        /// <value>Gets/Sets NoOfAnswers</value>
        public string NoOfAnswers { get { return iNoOfAnswers; } set { iNoOfAnswers = value; } }

        /// <summary>Initializes a new instance</summary>
        public StdPaperNode() { }
    }

    /// <summary>
    /// Node of swap paper.
    /// </summary>
    public class SwapPaperNode : EPaperNode
    {
        /// <summary>
        /// Links a swap paper back to its StdPaperNode through the ID and description pair.
        /// </summary>
        private string sStdPaperID;
        private string wsStdPaperDescr;

        /// <value>Gets/Sets StdPaperID</value>
        public string StdPaperID { get { return sStdPaperID; } set { sStdPaperID = value; } }

        /// <value>Gets/Sets StdPaperDescr</value>
        public string StdPaperDescr { get { return wsStdPaperDescr; } set { wsStdPaperDescr = value; } }

        /// <summary>Initializes a new instance</summary>
        public SwapPaperNode() { }
    }
}
