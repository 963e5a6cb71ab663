/*
 * Keeps the single TCP connection the modules share. connect stores the writer under sendLock,
 * starts a background reader whose lines go to dispatch, and then refreshes each register added
 * before it. A register added after connect is refreshed straight away. dispatch parses each line,
 * takes its path, op and value, and hands a ResponseStruct to every matching template's callback.
 * A throwing callback is only reported, and the rest still run. The other public helpers turn the
 * raw JSON value text that callbacks receive into the ints and strings the modules use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using libAnalogway.parser;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace libAnalogway
{
    /// <summary>
    /// The modules' one connection to the switcher: TCP, one JSON object per line. Every line
    /// received goes to each matching template of every register, in registration order.
    /// </summary>
    public static class AnalogwayInterface
    {
        /// <summary>
        /// Locked on itself. dispatch and connect work on copies from registered(), so a callback
        /// may add a register without breaking the loop in progress.
        /// </summary>
        static readonly List<CallbackRegister> registers = new List<CallbackRegister>();
        /// <summary>
        /// Serialises writes so lines sent from different threads do not interleave.
        /// </summary>
        static readonly object sendLock = new object();
        static StreamWriter writer;

        public static void connect(string address, int port)
        {
            var client = new TcpClient();
            client.Connect(address, port);
            NetworkStream stream = client.GetStream();
            // AutoFlush makes each send leave at once instead of waiting in the buffer.
            lock (sendLock) writer = new StreamWriter(stream) { AutoFlush = true };
            // A background thread does not keep the process alive once Main returns.
            new Thread(() => receive(new StreamReader(stream))) { IsBackground = true }.Start();
            foreach (CallbackRegister register in registered()) refresh(register);
        }

        public static void send(string msg)
        {
            // Before connect the writer is null and the message is dropped. Each message ends with
            // "\n" to form one line.
            lock (sendLock) writer?.Write(msg + "\n");
        }

        public static string buildGetFunction(string path)
        {
            // For example, path "a/b" gives {"op":"get","path":"a/b"}.
            return JsonConvert.SerializeObject(new { op = "get", path });
        }

        public static void addFunctionRegister(CallbackRegister register)
        {
            lock (registers) registers.Add(register);
            if (writer != null) refresh(register);
        }

        public static void displayMessage(string text)
        {
            Console.WriteLine(text);
        }

        /// <summary>
        /// Both true and "true" give 1; the match is case-sensitive, so True gives 0.
        /// </summary>
        public static int isValueTrue(string value) { return unquoted(value) == "true" ? 1 : 0; }
        public static int isValueFalse(string value) { return unquoted(value) == "false" ? 1 : 0; }

        /// <summary>The text of a JSON string value.</summary>
        public static string extractValueString(string value)
        {
            try
            {
                JToken token = parse(value);
                // A JSON string gives its text, so "\"abc\"" becomes abc; JSON null gives an empty
                // string; a number or object comes back as the original text.
                return token.Type == JTokenType.String ? (string)token : token.Type == JTokenType.Null ? "" : value;
            }
            catch (JsonException) { return value; }
        }

        public static int getSignedValueFromString(string value)
        {
            // "-12" and "\"7\"" give -12 and 7; "1.5" or any non-integer gives 0.
            return int.TryParse(unquoted(value), out int result) ? result : 0;
        }

        /// <summary>Edge of a layer from the switcher's centre position and the layer's size.</summary>
        public static int calculatePos(int pos, int size)
        {
            // For example, position 960 and size 400 give 760. Integer division drops the odd
            // unit, so size 401 also gives 760.
            return pos - size / 2;
        }

        internal static JToken parse(string text)
        {
            // Without DateParseHandling.None, date-like strings would become DateTime values and
            // lose their exact text.
            using var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None };
            return JToken.ReadFrom(reader);
        }

        static string unquoted(string value) { return value.Trim().Trim('"'); }

        static List<CallbackRegister> registered()
        {
            lock (registers) return new List<CallbackRegister>(registers);
        }

        /// <summary>A register's refresh runs on a thread of its own, as its replies arrive on the receive thread.</summary>
        static void refresh(CallbackRegister register)
        {
            new Thread(() =>
            {
                // A failing refresh is reported under the register's name and does not stop the
                // thread.
                try { register.retrieveInfoFn?.Invoke(); }
                catch (Exception e) { displayMessage(register.name + ": " + e.Message); }
            }) { IsBackground = true }.Start();
        }

        static void receive(StreamReader reader)
        {
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null) dispatch(line);
                // The reader thread ends here; after this no frame reaches a callback.
                displayMessage("Connection to the switcher closed");
            }
            catch (IOException e) { displayMessage(e.Message); }
        }

        internal static void dispatch(string line)
        {
            JObject frame;
            // A line that parses to anything other than a JSON object leaves frame null and is
            // dropped by the path check.
            try { frame = parse(line) as JObject; }
            catch (JsonException e) { displayMessage("Unreadable frame: " + e.Message); return; }
            string path = (string)frame?["path"];
            if (path == null) return;
            // Only an op of exactly "get" marks a reply; every other frame counts as a pushed
            // change.
            bool isGetReply = (string)frame["op"] == "get";
            JToken value = frame["value"];
            // A missing value becomes the text null. Otherwise the value is compact JSON, so a
            // string keeps its quotes, which is why the helpers strip or parse them.
            string valueText = value == null ? "null" : value.ToString(Formatting.None);
            foreach (CallbackRegister register in registered())
            {
                foreach (Template template in register.templates)
                {
                    // Get-only templates skip pushed changes.
                    if (template.getRepliesOnly && !isGetReply) continue;
                    List<string> captures = template.match(path);
                    if (captures == null || template.callback == null) continue;
                    var resp = new ResponseStruct { frame = line, value = valueText, dataElts = captures.ToArray(), count = captures.Count };
                    try { template.callback(resp); }
                    catch (Exception e) { displayMessage(register.name + ": " + e.Message); }
                }
            }
        }
    }
}
