/*
 * Builds the HTML body of a notification email from plain-text fields, escaping each value before
 * it goes into markup. The Template getter rebuilds the body on every read, so changes made after
 * construction show up.
 */
namespace TeldeRex.Common
{
    public class EmailTemplate
    {
        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string UserName { get; set; }
        public string Comment { get; set; }
        public string Link { get; set; }

        public string Template
        {
            get
            {
                // Link is encoded once and used as both the href and the visible text. A null or
                // empty value is left as is and adds nothing to the string.
                string link = HtmlEncode(Link);
                string userName = HtmlEncode(UserName);
                string comment = HtmlEncode(Comment);
                string _link = "<a href=\"" + link + "\">" + link + "</a>";

                string template;
                // UserName must not be null here, or CompareTo throws. An empty name selects the
                // shorter layout, which has no User or Comment labels.
                if (UserName.CompareTo(string.Empty) == 0)
                    template = "<html><head><title></title></head>\n" +
                        "<p><b>URL:</b>" + _link + "</p><p></p>" +
                        "<p><b>Link:</b>" + _link + "</p>" +
                        "<p></p><p></p><p>" + comment + "</p></html>";
                else
                    template = "<html><head><title></title></head>\n" +
                        "<p><b>User:</b>" + userName + "</p><p></p>" +
                        "<p><b>URL:</b>" + _link + "</p><p></p>" +
                        "<p><b>Link:</b>" + _link + "</p>" +
                        "<p><b>Comment:</b></p><p></p>" + comment + "</html>";
                return template;
            }
        }

        private static string HtmlEncode(string value)
        {
            // Replacing & first stops the entities made by later replacements from being escaped
            // twice: "a<b" becomes "a&lt;b", not "a&amp;lt;b".
            if (string.IsNullOrEmpty(value))
                return value;
            return value.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;")
                .Replace("\"", "&quot;").Replace("'", "&#39;");
        }

        public EmailTemplate() { }
        public EmailTemplate(string from, string to, string subject, string userName, string comment, string link)
        {
            this.From = from;
            this.To = to;
            this.Subject = subject;
            this.UserName = userName;
            this.Comment = comment;
            this.Link = link;
        }
    }
}
