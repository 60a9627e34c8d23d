// Stand-in, not part of the product: a plain AT device stand-in that lets TALVEBEX's
// windows run and be tested without hardware. It does not rebuild any device; it only
// answers the AT commands the windows send, from a per-model data file.
//
// Usage (run by mono):
//   DeviceStandIn.exe serial <MODEL> [log]              commands on stdin, replies on stdout
//                                                       (stubs/start-serial.sh links it to /dev/ttyUSB<n> via socat)
//   DeviceStandIn.exe udp <port> <MODEL> <MAC> [log]    UDP on 127.0.0.2:<port> (SO_REUSEADDR), MAC = 12 hex digits
// <MODEL> is models/<MODEL>.txt beside this file (or the bin folder's models/), or a path.
// [log] (or env STANDIN_LOG): every received command is appended to it, one per line.
// Env STANDIN_IP: UDP bind address (default 127.0.0.2; must be 127.x). STANDIN_UDP_DELAY_MS:
// delay before a UDP reply (default 50).
//
// Behaviour: "+++", "ATO", "AT", "AT&W", "AT+CFUN=..." -> OK; "AT&F" -> back to the start
// values, OK; "AT+CGMR"/"AT+CGMR?" -> the Revision line, OK; "AT+ALL?" -> every body line,
// OK; "AT+TAG?" -> that tag's lines, OK; "AT+TAG=args" -> stored, OK; anything else -> ERROR.
// Replies look like "\r\n<line>\r\n<line>\r\n\r\nOK\r\n" (just "\r\nOK\r\n" without lines).
// Serial input: "+++" at the start of the input is a command by itself; other input is split
// on CR/LF; input that stays without CR/LF for 300 ms is taken as a command.
// UDP: "at+tas" (any case) -> the search record; other datagrams need "+MAC:<own MAC>" first
// (others are ignored), then "+++" (+ 6 secret bytes when ENCRYPT:1) or AT commands. A wrong
// secret gets "PASSWORD ERROR". Replies go to the sender (a sender outside loopback gets them on
// 127.0.0.1, same port), in datagrams of at most 8000 bytes. "over" (a window's "choose
// product" broadcast, which it hears itself on a LAN) is sent back as it is.
//
// Data file format (UTF-8 text, one model per file):
//   # ...                      comment; blank lines are ignored
//   @cgmr <line>               reply line(s) to AT+CGMR (default: the first body line starting
//                              with "Revision", else "Revision: <MODEL>")
//   @key <TAG> <p>[,<p>...]    argument positions (1-based, negative = from the end) that pick
//                              the +TAG line an AT+TAG= write replaces (default 1, the first
//                              argument, when the file has several +TAG lines; a single line is
//                              simply replaced: a tag numbered by its first argument, such as
//                              JSONCFG's point, needs "@key TAG 1" to keep one line per number)
//   @column <TAG>              AT+TAG=value,n sets column n of the single "+TAG: v1,v2" line
//   @store <TAG> <template>    AT+TAG=k,a1,a2,... is stored as k,<template> with {n} = an
//                              without quotes (the form the device reports it in)
//   @suffix <TAG>              AT+TAG=k,rest is stored as "+TAGk: rest"
//   @length <TAG>              AT+TAG=n,text is stored as "+TAG: n,<length of text>,text"
//   @fields <TAG> <p1> <p2>... AT+TAG=a1,a2,... sets the body line starting with p1 to p1a1,
//                              the one starting with p2 to p2a2, and so on (AT+IPCONFIG=
//                              dhcp,ip,gw,mask,dns updates "+STATIC/DHCP:", "IP:", "GW:"...)
//   @reply <CMD> <line>        fixed reply line for the command CMD (repeat for more lines)
//   @error <prefix>            commands starting with prefix answer ERROR
//   @tas <line>                UDP search record line ({IP}, {MAC}, {MAC-} are replaced); the
//                              record is these lines then OK; "+ENCRYPT:1" in it turns on the
//                              password check
//   @password <text>           UDP password (1-12 characters) checked after "+++"
//   any other line             a body line: the AT+ALL? reply, in order. "+TAG: args" lines
//                              are parameters. A "+TAG:" line with nothing after it followed by
//                              "<n>:args" lines is a channel block: AT+TAG=n,args sets line
//                              "<n>:args". Other lines (Revision:, markers) are sent verbatim.
//                              A written value keeps its line's form: "+TAG:v" (no space, as
//                              some windows read it) stays without a space.
// Example UDP data file:
//   @tas +EquipmentIP:{IP}
//   @tas +EquipmentVersion:+CGMR:TAS-CAN-500_V1.0_D20230625
//   @tas +EquipmentMAC:{MAC-}
//   @tas +ENCRYPT:1
//   @password abc123
//   +UARTCFG:
//   1:115200,3,0,0
//   Revision:TAS-CAN-500_V1.0_D20230625
// AT+TAG= for a tag that is not in the body (or a bare marker) is kept aside: AT+TAG? answers
// it, AT+ALL? does not. AT+TAG="CLEAR" removes the tag's lines. Values never hold OK or ERROR.
//
// The UDP secret: the window sends the first 6 bytes of AES-128-ECB (PKCS7) of the UTF-8
// password, key = ASCII "TALVEBEX-STANDIN", with the bytes from the first 0x00 on (within the
// 6) replaced by '0' (0x30). This key is an agreement with UserAes128Encrypt in the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace DeviceStandIn
{
    class Model
    {
        public string Name;
        public List<string> Start = new List<string>();
        public List<string> Cgmr = new List<string>();
        public Dictionary<string, int[]> Keys = new Dictionary<string, int[]>();
        public Dictionary<string, string> Stores = new Dictionary<string, string>();
        public HashSet<string> Columns = new HashSet<string>();
        public HashSet<string> Suffix = new HashSet<string>();
        public HashSet<string> Lengths = new HashSet<string>();
        public Dictionary<string, string[]> Fields = new Dictionary<string, string[]>();
        public Dictionary<string, List<string>> Replies = new Dictionary<string, List<string>>();
        public List<string> Errors = new List<string>();
        public List<string> Tas = new List<string>();
        public string Password = "";

        public static Model Load(string nameOrPath)
        {
            string path = Resolve(nameOrPath);
            var m = new Model { Name = Path.GetFileNameWithoutExtension(path) };
            foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.TrimEnd('\r', '\n');
                if (line.Trim().Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("@"))
                {
                    string[] p = line.Split(new[] { ' ', '\t' }, 2);
                    string arg = p.Length > 1 ? p[1].Trim() : "";
                    string[] q = arg.Split(new[] { ' ', '\t' }, 2);
                    string first = q[0].ToUpperInvariant(), rest = q.Length > 1 ? q[1].Trim() : "";
                    switch (p[0].ToLowerInvariant())
                    {
                        case "@cgmr": m.Cgmr.Add(arg); break;
                        case "@key": m.Keys[first] = rest.Split(',').Select(s => int.Parse(s.Trim())).ToArray(); break;
                        case "@column": m.Columns.Add(first); break;
                        case "@store": m.Stores[first] = rest; break;
                        case "@suffix": m.Suffix.Add(first); break;
                        case "@length": m.Lengths.Add(first); break;
                        case "@fields": m.Fields[first] = rest.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries); break;
                        case "@reply":
                            if (!m.Replies.ContainsKey(first)) m.Replies[first] = new List<string>();
                            m.Replies[first].Add(rest); break;
                        case "@error": m.Errors.Add(arg.ToUpperInvariant()); break;
                        case "@tas": m.Tas.Add(arg); break;
                        case "@password": m.Password = arg; break;
                        default: throw new Exception("unknown directive: " + line);
                    }
                    continue;
                }
                if (line.Contains("OK") || line.Contains("ERROR"))
                    Console.Error.WriteLine("DeviceStandIn: warning: value holds OK/ERROR: " + line);
                m.Start.Add(line);
            }
            if (m.Cgmr.Count == 0)
            {
                string rev = m.Start.FirstOrDefault(l => l.StartsWith("Revision"));
                m.Cgmr.Add(rev ?? "Revision: " + m.Name);
            }
            return m;
        }

        static string Resolve(string n)
        {
            if (File.Exists(n)) return n;
            string exeDir = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string dir in new[] { Path.Combine(exeDir, "models"), Path.Combine(exeDir, "..", "..", "..", "models") })
            {
                string p = Path.Combine(dir, n + ".txt");
                if (File.Exists(p)) return Path.GetFullPath(p);
            }
            throw new FileNotFoundException("no data file for model " + n);
        }
    }

    class Device
    {
        readonly Model m;
        readonly string logPath;
        List<string> lines;
        readonly Dictionary<string, List<string>> aside = new Dictionary<string, List<string>>();
        static readonly Regex TagLine = new Regex(@"^\+([^:\s]+):(\s*)(.*)$");
        static readonly Regex ChanLine = new Regex(@"^(\d+):");

        public Device(Model model, string log)
        {
            m = model;
            logPath = log;
            lines = new List<string>(m.Start);
        }

        public void Log(string cmd)
        {
            if (string.IsNullOrEmpty(logPath)) return;
            using (var fs = new FileStream(logPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite))
            {
                byte[] b = Encoding.UTF8.GetBytes(cmd + "\n");
                fs.Write(b, 0, b.Length);
            }
        }

        public static string Reply(IEnumerable<string> body)
        {
            var sb = new StringBuilder("\r\n");
            bool any = false;
            foreach (string l in body) { sb.Append(l).Append("\r\n"); any = true; }
            if (any) sb.Append("\r\n");
            return sb.Append("OK\r\n").ToString();
        }

        const string Error = "\r\nERROR\r\n";

        // Handles one command line; returns the reply (null for an empty line).
        public string Handle(string cmd)
        {
            string c = cmd.Trim();
            if (c.Length == 0) return null;
            Log(c);
            string u = c.ToUpperInvariant();
            List<string> fixedReply;
            if (m.Replies.TryGetValue(u, out fixedReply)) return Reply(fixedReply);
            if (m.Errors.Any(e => u.StartsWith(e))) return Error;
            if (u == "+++" || u == "ATO" || u == "AT" || u == "AT&W" || u.StartsWith("AT+CFUN=")) return Reply(new string[0]);
            if (u == "AT&F") { lines = new List<string>(m.Start); aside.Clear(); return Reply(new string[0]); }
            if (u == "AT+CGMR" || u == "AT+CGMR?") return Reply(m.Cgmr);
            if (u == "AT+ALL?") return Reply(lines);
            if (!u.StartsWith("AT+")) return Error;
            string rest = c.Substring(3);
            int eq = rest.IndexOf('=');
            if (eq > 0)
            {
                Store(rest.Substring(0, eq).Trim().ToUpperInvariant(), rest.Substring(eq + 1).Trim());
                return Reply(new string[0]);
            }
            if (rest.EndsWith("?"))
            {
                var found = Query(rest.Substring(0, rest.Length - 1).Trim().ToUpperInvariant());
                bool known = m.Start.Any(l => TagOf(l) == rest.Substring(0, rest.Length - 1).Trim().ToUpperInvariant());
                return found.Count > 0 || known ? Reply(found) : Error;
            }
            return Error;
        }

        static string TagOf(string line)
        {
            var mt = TagLine.Match(line);
            return mt.Success ? mt.Groups[1].Value.ToUpperInvariant() : null;
        }

        // Indexes of the body lines "+TAG: args" (with args), and of a channel block header.
        void Find(string tag, out List<int> inline, out int header)
        {
            inline = new List<int>();
            header = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                if (TagOf(lines[i]) != tag) continue;
                if (TagLine.Match(lines[i]).Groups[3].Value.Trim().Length > 0) inline.Add(i);
                else if (i + 1 < lines.Count && ChanLine.IsMatch(lines[i + 1])) header = i;
            }
        }

        List<string> Query(string tag)
        {
            List<int> inline; int header;
            Find(tag, out inline, out header);
            var res = inline.Select(i => lines[i]).ToList();
            if (header >= 0)
            {
                res.Add(lines[header]);
                for (int i = header + 1; i < lines.Count && ChanLine.IsMatch(lines[i]); i++) res.Add(lines[i]);
            }
            List<string> extra;
            if (aside.TryGetValue(tag, out extra)) res.AddRange(extra);
            return res;
        }

        // Splits arguments on commas outside double quotes.
        static List<string> Args(string s)
        {
            var res = new List<string>();
            var cur = new StringBuilder();
            bool q = false;
            foreach (char ch in s)
            {
                if (ch == '"') q = !q;
                if (ch == ',' && !q) { res.Add(cur.ToString().Trim()); cur.Clear(); }
                else cur.Append(ch);
            }
            res.Add(cur.ToString().Trim());
            return res;
        }

        static string Prefix(string line)
        {
            var mt = TagLine.Match(line);
            return line.Substring(0, mt.Groups[3].Index);
        }

        string Key(string tag, List<string> a)
        {
            int[] pos;
            if (!m.Keys.TryGetValue(tag, out pos)) pos = new[] { 1 };
            return string.Join(",", pos.Select(p => { int i = p > 0 ? p - 1 : a.Count + p; return i >= 0 && i < a.Count ? a[i] : ""; }));
        }

        void Store(string tag, string args)
        {
            List<string> a = Args(args);
            string[] fields;
            if (m.Fields.TryGetValue(tag, out fields))
            {
                for (int f = 0; f < fields.Length && f < a.Count; f++)
                {
                    int at = lines.FindIndex(l => l.StartsWith(fields[f]));
                    if (at >= 0) lines[at] = fields[f] + a[f];
                }
                return;
            }
            string template;
            if (m.Stores.TryGetValue(tag, out template) && a.Count > 1)
            {
                args = a[0] + "," + Regex.Replace(template, @"\{(\d+)\}", mt => { int i = int.Parse(mt.Groups[1].Value); return i < a.Count ? a[i].Trim('"') : ""; });
                a = Args(args);
            }
            if (m.Suffix.Contains(tag) && a.Count > 1)
            {
                tag = tag + a[0];
                args = args.Substring(args.IndexOf(',') + 1).Trim();
                a = Args(args);
            }
            if (m.Lengths.Contains(tag) && a.Count > 1)
            {
                string text = args.Substring(args.IndexOf(',') + 1).Trim();
                args = a[0] + "," + text.Length + "," + text;
                a = Args(args);
            }
            List<int> inline; int header;
            Find(tag, out inline, out header);
            if (args.Trim('"').Equals("CLEAR", StringComparison.OrdinalIgnoreCase))
            {
                for (int i = inline.Count - 1; i >= 0; i--) lines.RemoveAt(inline[i]);
                aside.Remove(tag);
                return;
            }
            if (header >= 0 && a.Count > 1)
            {
                // channel block: "+TAG:" then "<n>:args" lines
                string newLine = a[0] + ":" + args.Substring(args.IndexOf(',') + 1).Trim();
                int i = header + 1;
                for (; i < lines.Count && ChanLine.IsMatch(lines[i]); i++)
                    if (ChanLine.Match(lines[i]).Groups[1].Value == a[0]) { lines[i] = newLine; return; }
                lines.Insert(i, newLine);
                return;
            }
            if (inline.Count == 0 && m.Start.Any(l => TagOf(l) == tag))
            {
                // a tag of the body whose lines were cleared: its new lines go back into the body
                lines.Add("+" + tag + ": " + args);
                return;
            }
            if (inline.Count == 0)
            {
                List<string> extra;
                if (!aside.TryGetValue(tag, out extra)) aside[tag] = extra = new List<string>();
                string nl = "+" + tag + ": " + args;
                int at = extra.FindIndex(l => Key(tag, Args(l.Substring(Prefix(l).Length))) == Key(tag, a));
                if (at >= 0) extra[at] = nl; else extra.Add(nl);
                return;
            }
            if (m.Columns.Contains(tag) && a.Count == 2)
            {
                int col;
                string old = lines[inline[0]];
                var vals = Args(old.Substring(Prefix(old).Length));
                if (int.TryParse(a[1], out col) && col >= 1)
                {
                    while (vals.Count < col) vals.Add("0");
                    vals[col - 1] = a[0];
                    lines[inline[0]] = Prefix(old) + string.Join(",", vals);
                    return;
                }
            }
            if (inline.Count == 1 && !m.Keys.ContainsKey(tag))
            {
                lines[inline[0]] = Prefix(lines[inline[0]]) + args;
                return;
            }
            string key = Key(tag, a);
            foreach (int i in inline)
            {
                if (Key(tag, Args(lines[i].Substring(Prefix(lines[i]).Length))) == key)
                {
                    lines[i] = Prefix(lines[i]) + args;
                    return;
                }
            }
            int last = inline[inline.Count - 1];
            lines.Insert(last + 1, Prefix(lines[last]) + args);
        }
    }

    static class Program
    {
        static int Main(string[] args)
        {
            try
            {
                if (args.Length >= 2 && args[0] == "serial")
                    return Serial(new Device(Model.Load(args[1]), LogArg(args, 2)));
                if (args.Length >= 4 && args[0] == "udp")
                    return Udp(int.Parse(args[1]), Model.Load(args[2]), args[3], LogArg(args, 4));
                Console.Error.WriteLine("usage: DeviceStandIn.exe serial <MODEL> [log] | udp <port> <MODEL> <MAC> [log]");
                return 2;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("DeviceStandIn: " + e.Message);
                return 1;
            }
        }

        static string LogArg(string[] a, int i)
        {
            return a.Length > i ? a[i] : Environment.GetEnvironmentVariable("STANDIN_LOG");
        }

        // ---- serial: stdin/stdout ----
        static int Serial(Device dev)
        {
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            var buf = new List<byte>();
            object gate = new object();
            bool eof = false;
            DateTime last = DateTime.UtcNow;
            var reader = new Thread(() =>
            {
                var b = new byte[4096];
                try
                {
                    int n;
                    while ((n = input.Read(b, 0, b.Length)) > 0)
                        lock (gate) { buf.AddRange(b.Take(n)); last = DateTime.UtcNow; Monitor.PulseAll(gate); }
                }
                catch (IOException) { }
                lock (gate) { eof = true; Monitor.PulseAll(gate); }
            });
            reader.IsBackground = true;
            reader.Start();
            while (true)
            {
                string cmd = null;
                lock (gate)
                {
                    while (cmd == null)
                    {
                        cmd = Next(buf, eof || (DateTime.UtcNow - last).TotalMilliseconds >= 300);
                        if (cmd != null) break;
                        if (eof && buf.Count == 0) return 0;
                        Monitor.Wait(gate, 50);
                    }
                }
                string reply = dev.Handle(cmd);
                if (reply != null)
                {
                    byte[] r = Encoding.UTF8.GetBytes(reply);
                    output.Write(r, 0, r.Length);
                    output.Flush();
                }
            }
        }

        // Takes the next command off the buffer: "+++" alone, a CR/LF-ended line, or (idle) the rest.
        static string Next(List<byte> buf, bool idle)
        {
            while (buf.Count > 0 && (buf[0] == '\r' || buf[0] == '\n')) buf.RemoveAt(0);
            if (buf.Count == 0) return null;
            if (buf.Count >= 3 && buf[0] == '+' && buf[1] == '+' && buf[2] == '+')
            {
                buf.RemoveRange(0, 3);
                return "+++";
            }
            int end = buf.FindIndex(x => x == '\r' || x == '\n');
            if (end < 0 && !idle) return null;
            if (end < 0) end = buf.Count;
            string s = Encoding.UTF8.GetString(buf.ToArray(), 0, end);
            buf.RemoveRange(0, Math.Min(buf.Count, end + 1));
            return s;
        }

        // ---- UDP ----
        static int Udp(int port, Model m, string mac, string log)
        {
            mac = mac.Replace("-", "").Replace(":", "").ToUpperInvariant();
            if (!Regex.IsMatch(mac, "^[0-9A-F]{12}$")) throw new Exception("MAC must be 12 hex digits");
            string ipText = Environment.GetEnvironmentVariable("STANDIN_IP") ?? "127.0.0.2";
            IPAddress ip = IPAddress.Parse(ipText);
            if (!IPAddress.IsLoopback(ip)) throw new Exception("STANDIN_IP must be a loopback address");
            int delay = int.Parse(Environment.GetEnvironmentVariable("STANDIN_UDP_DELAY_MS") ?? "50");
            var dev = new Device(m, log);
            string dashed = string.Join("-", Enumerable.Range(0, 6).Select(i => mac.Substring(i * 2, 2)));
            var tas = m.Tas.Select(l => l.Replace("{IP}", ipText).Replace("{MAC-}", dashed).Replace("{MAC}", mac)).ToList();
            bool encrypted = tas.Any(l => l.Replace(" ", "").ToUpperInvariant().Contains("+ENCRYPT:1"));
            byte[] secret = Secret(m.Password);

            var sock = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            sock.Bind(new IPEndPoint(ip, port));
            Console.Error.WriteLine("DeviceStandIn: " + m.Name + " on udp " + ip + ":" + port + " MAC " + mac);
            var data = new byte[65536];
            while (true)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n = sock.ReceiveFrom(data, ref from);
                var sender = (IPEndPoint)from;
                if (!IPAddress.IsLoopback(sender.Address))
                {
                    // replies go to loopback only. A datagram to 127.x comes from this machine;
                    // a window that sends from its own LAN address (Frm468Udp binds each local
                    // IPv4 on its port) gets the reply on 127.0.0.1 at the same port
                    sender = new IPEndPoint(IPAddress.Loopback, sender.Port);
                }
                byte[] d = data.Take(n).ToArray();
                string text = Encoding.UTF8.GetString(d);
                string reply = null;
                if (text == "over")
                {
                    // stands in for the LAN, where a window hears its own broadcast "over"
                    // (sent on "choose product"); that wakes its listener so that it ends
                    reply = "over";
                }
                else if (text.TrimStart().StartsWith("at+tas", StringComparison.OrdinalIgnoreCase))
                {
                    dev.Log(text.Trim());
                    reply = string.Join("\r\n", tas) + "\r\nOK\r\n";
                }
                else if (text.StartsWith("+MAC:") && text.Length >= 17
                         && text.Substring(5, 12).Equals(mac, StringComparison.OrdinalIgnoreCase))
                {
                    if (text.Substring(17).StartsWith("+++"))
                    {
                        dev.Log("+++");
                        byte[] tail = d.Skip(20).Take(6).ToArray();
                        reply = !encrypted || tail.SequenceEqual(secret) ? Device.Reply(new string[0]) : "\r\nPASSWORD ERROR\r\n";
                    }
                    else
                    {
                        var sb = new StringBuilder();
                        foreach (string line in text.Substring(17).Split('\r', '\n'))
                            sb.Append(dev.Handle(line));
                        if (sb.Length > 0) reply = sb.ToString();
                    }
                }
                if (reply == null) continue;
                Thread.Sleep(delay);
                foreach (byte[] chunk in Chunks(reply, 8000))
                {
                    sock.SendTo(chunk, sender);
                    Thread.Sleep(5);
                }
            }
        }

        // Splits a reply at line ends into pieces of at most max bytes.
        static IEnumerable<byte[]> Chunks(string reply, int max)
        {
            var cur = new List<byte>();
            foreach (string part in Regex.Split(reply, "(?<=\n)"))
            {
                byte[] b = Encoding.UTF8.GetBytes(part);
                if (cur.Count > 0 && cur.Count + b.Length > max) { yield return cur.ToArray(); cur.Clear(); }
                cur.AddRange(b);
                while (cur.Count > max) { yield return cur.Take(max).ToArray(); cur.RemoveRange(0, max); }
            }
            if (cur.Count > 0) yield return cur.ToArray();
        }

        // The 6-byte secret the window sends after "+++" for this password (see the top).
        public static byte[] Secret(string password)
        {
            var s = new byte[6];
            if (string.IsNullOrEmpty(password) || password.Length > 12) return s;
            byte[] enc;
            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.ASCII.GetBytes("TALVEBEX-STANDIN");
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.PKCS7;
                byte[] plain = Encoding.UTF8.GetBytes(password);
                enc = aes.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length);
            }
            int j = 0;
            while (j < enc.Length && enc[j] != 0) j++;
            for (int i = 0; i < 6; i++) s[i] = i < j ? enc[i] : (byte)48;
            return s;
        }
    }
}
