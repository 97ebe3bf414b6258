using System;

namespace LS.Models.Alerting
{
    /// <summary>A knowledge-base article as the cache viewer ~/configuration/Cache/KBArticle.aspx lists it: its
    /// fields (htblknowledgebase) and the large ones that the viewer shows apart: the text (Content), the text without
    /// markup (PlainContent), the content ids of the inline files that the text refers to (Replace), the query string that
    /// opens the article (QueryString) and its attached files (LinkData, htblknowledgebaseattachments).</summary>
    public class HDKBArticle : CacheModel<HDKBArticle>
    {
        public int KBID { get; set; }
        public string Category { get; set; }
        public string Name { get; set; }
        public int CreatedBy { get; set; }
        public int AlteredBy { get; set; }
        public DateTime Added { get; set; }
        public DateTime Altered { get; set; }
        public string Content { get; set; }
        public string PlainContent { get; set; }
        public string Replace { get; set; }
        public string QueryString { get; set; }
        public string LinkData { get; set; }
    }
}
