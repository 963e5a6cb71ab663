using System;
using System.Collections.Generic;

namespace libAnalogway.parser
{
    /// <summary>
    /// One module's parser templates, each bound to the callback assigned to parserFn right after
    /// the template was added, and the module's refresh.
    /// </summary>
    public class CallbackRegister
    {
        public delegate void CallbackFunction(ResponseStruct resp);
        public delegate void RetrieveInfosFunction();

        public string name;
        public RetrieveInfosFunction retrieveInfoFn;
        internal readonly List<Template> templates = new List<Template>();

        public void addParserTemplate(string template) { templates.Add(new Template(template, false)); }

        /// <summary>A template tried only on replies to gets, not on changes the switcher pushes.</summary>
        public void addParserTemplateNoRegister(string template) { templates.Add(new Template(template, true)); }

        public CallbackFunction parserFn
        {
            get { return templates[templates.Count - 1].callback; }
            set { templates[templates.Count - 1].callback = value; }
        }
    }

    /// <summary>
    /// A quoted path whose _?_VAL_!_ parts each capture a non-empty run of characters, shortest
    /// first. A path matches when it starts with the template, captures filled in, and then ends or
    /// goes on with '/', so a node's template also receives its sub-properties.
    /// </summary>
    internal class Template
    {
        const string Wildcard = "_?_VAL_!_";
        readonly string[] parts;
        internal readonly bool getRepliesOnly;
        internal CallbackRegister.CallbackFunction callback;

        internal Template(string text, bool getRepliesOnly)
        {
            parts = text.Trim('"').Split(Wildcard);
            this.getRepliesOnly = getRepliesOnly;
        }

        /// <summary>The captures in order, or null when the path does not match.</summary>
        internal List<string> match(string path)
        {
            var captures = new List<string>();
            return match(path, 0, 0, captures) ? captures : null;
        }

        bool match(string path, int part, int pos, List<string> captures)
        {
            if (!path.AsSpan(pos).StartsWith(parts[part])) return false;
            pos += parts[part].Length;
            if (part == parts.Length - 1) return pos == path.Length || path[pos] == '/';
            for (int end = pos + 1; end <= path.Length; end++)
            {
                captures.Add(path.Substring(pos, end - pos));
                if (match(path, part + 1, end, captures)) return true;
                captures.RemoveAt(captures.Count - 1);
            }
            return false;
        }
    }
}
