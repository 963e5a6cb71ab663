// Plain stand-in of the video switcher (a device, not rebuilt): a TCP server on 127.0.0.1 holding a
// state tree. One JSON object per line: a get is answered with the node at its path (null if
// absent); a replace stores its value and is sent to every connected client.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SwitcherDevice
{
    public class Switcher
    {
        readonly JObject state;
        readonly List<StreamWriter> clients = new List<StreamWriter>();
        TcpListener listener;

        /// <summary>Every replace received from a client, as "path value".</summary>
        public readonly List<string> Log = new List<string>();

        public Switcher(string statePath) { state = (JObject)Parse(File.ReadAllText(statePath)); }

        public static JToken Parse(string text)
        {
            using var reader = new JsonTextReader(new StringReader(text)) { DateParseHandling = DateParseHandling.None };
            return JToken.ReadFrom(reader);
        }

        /// <summary>Listens on 127.0.0.1 (port 0: any free port) and returns the port.</summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            var writer = new StreamWriter(stream) { AutoFlush = true };
            var reader = new StreamReader(stream);
            lock (clients) clients.Add(writer);
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null) Handle(line, writer);
            }
            catch (IOException) { }
            lock (clients) clients.Remove(writer);
        }

        void Handle(string line, StreamWriter writer)
        {
            JObject message;
            try { message = Parse(line) as JObject; }
            catch (JsonException) { message = null; }
            if (message == null || message["path"] == null)
            {
                Console.WriteLine("unreadable message " + line);
                return;
            }
            string path = (string)message["path"];
            if ((string)message["op"] == "get")
            {
                Write(writer, new JObject { ["op"] = "get", ["path"] = path, ["value"] = Get(path) });
            }
            else if ((string)message["op"] == "replace")
            {
                string entry = path + " " + message["value"].ToString(Formatting.None);
                lock (Log) Log.Add(entry);
                Console.WriteLine("replace " + entry);
                Set(path, message["value"]);
            }
        }

        /// <summary>The node at a '/'-separated path, null if absent.</summary>
        public JToken Get(string path)
        {
            lock (state)
            {
                JToken node = state;
                foreach (string key in path.Split('/'))
                {
                    node = (node as JObject)?[key];
                    if (node == null) return JValue.CreateNull();
                }
                return node.DeepClone();
            }
        }

        /// <summary>Stores value at path and notifies every client.</summary>
        public void Set(string path, JToken value)
        {
            lock (state)
            {
                string[] keys = path.Split('/');
                JObject node = state;
                for (int i = 0; i < keys.Length - 1; i++)
                {
                    if (!(node[keys[i]] is JObject child)) node[keys[i]] = child = new JObject();
                    node = child;
                }
                node[keys[keys.Length - 1]] = value.DeepClone();
            }
            Notify(path, value);
        }

        /// <summary>Sends the replace to every client, one per property when value is an object, as the switcher reports changes.</summary>
        void Notify(string path, JToken value)
        {
            if (value is JObject node && node.HasValues)
            {
                foreach (JProperty property in node.Properties()) Notify(path + "/" + property.Name, property.Value);
                return;
            }
            var replace = new JObject { ["op"] = "replace", ["path"] = path, ["value"] = value };
            List<StreamWriter> targets;
            lock (clients) targets = new List<StreamWriter>(clients);
            foreach (StreamWriter client in targets) Write(client, replace);
        }

        static void Write(StreamWriter writer, JObject message)
        {
            try
            {
                lock (writer) writer.Write(message.ToString(Formatting.None) + "\n");
            }
            catch (IOException) { }
        }
    }
}
