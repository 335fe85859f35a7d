// Stand-in for a networked LED/multimedia player (the device itself can't be had here).
// It plays one player on a loopback address: answers search and heartbeat datagrams on UDP 5760
// with its heartbeat packet, takes the JSON commands on TCP 5762 and file uploads on TCP 5761,
// keeps in memory what they set, and sends the replies to TCP 5763 of the PC that asked.
// It prints one line for each datagram, command and upload.
// Usage: mono PlayerStandIn.exe 127.0.0.2 [name]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PlayerStandIn
{
    class Window
    {
        public int Id, Mode, Vol = 50, Pos = 0, SwitchTime = 5, X, Y, Width = 960, Height = 540;
        public bool Paused;
        public List<JObject> PlayList = new List<JObject>();   // {path, selected}
        public List<JObject> Schemes = new List<JObject>();    // the scheme as sent, with its play list in arr
    }

    class Player
    {
        readonly IPAddress m_ip;
        readonly string m_name;
        readonly string m_folder;
        readonly object m_lock = new object();
        readonly Random m_random = new Random();
        readonly List<Window> m_windows = new List<Window>();
        IPAddress m_pc;
        string m_rollText = "Welcome";
        List<JObject> m_mutiText = new List<JObject>
        {
            new JObject { ["id"] = 1, ["text"] = "Opening hours 9:00-18:00" },
            new JObject { ["id"] = 2, ["text"] = "Today's offer on the second floor" }
        };
        JObject m_system = JObject.FromObject(new
        {
            brightness = 80, auto_start = false, over_login = false, restart = "", save_path = "", is_wifi = 1,
            bg_color = 0, turnOnOff = true, red_temp = 255, green_temp = 255, blue_temp = 255, video_source = 0, rotation = 0
        });
        int m_volume = 60;
        JArray m_clock = new JArray(1, 0, 0, 200, 80);
        readonly JObject m_other = new JObject();   // screen tests, effects, version, time correction

        public Player(string strIp, string strName)
        {
            m_ip = IPAddress.Parse(strIp);
            m_name = strName;
            m_folder = Path.Combine(Path.GetTempPath(), "player-" + strIp);
            Directory.CreateDirectory(m_folder);
            foreach (string name in new[] { "welcome.mp4", "logo.png", "music.mp3" })
                if (!File.Exists(Path.Combine(m_folder, name)))
                    File.WriteAllBytes(Path.Combine(m_folder, name), new byte[1024]);
            for (int id = 1; id <= 2; id++)
                m_windows.Add(new Window { Id = id, X = (id - 1) * 960 });
            m_windows[0].PlayList.Add(Item(Media("welcome.mp4")));
            m_windows[0].PlayList.Add(Item(Media("logo.png")));
            m_windows[1].PlayList.Add(Item(Media("music.mp3")));
            m_windows[0].Schemes.Add(JObject.FromObject(new
            {
                win_id = 1, pro_id = 1, pro_name = "Morning", clock_type = 1, clock_x = 0, clock_y = 0, clock_w = 200, clock_h = 80,
                is_exec = 1, move_speed = 3, word_color = 0, word_ori = 0, word_size = 24, pos_x = 0, pos_y = 0, pos_z = 0,
                move_word = "Good morning", timer_date = "08:00:00", arr = new[] { Media("welcome.mp4") }
            }));
        }

        string Media(string name) { return Path.Combine(m_folder, name); }

        static JObject Item(string path) { return new JObject { ["path"] = path, ["selected"] = 1 }; }

        public void Run()
        {
            new Thread(Udp) { IsBackground = true }.Start();
            new Thread(Files) { IsBackground = true }.Start();
            new Thread(Playing) { IsBackground = true }.Start();
            TcpListener listener = new TcpListener(m_ip, 5762);
            listener.Start();
            Console.WriteLine("{0} ({1}) ready, media in {2}", m_ip, m_name, m_folder);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    IPAddress from = ((IPEndPoint)client.Client.RemoteEndPoint).Address;
                    string text = Encoding.UTF8.GetString(ReadAll(client.GetStream()));
                    Console.WriteLine("command from {0}: {1}", from, text);
                    try
                    {
                        JObject reply;
                        lock (m_lock)
                        {
                            m_pc = from;
                            reply = Command(JObject.Parse(text));
                        }
                        if (reply != null)
                            Send(from, reply);
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("  refused: " + ex.Message);
                    }
                }
            }
        }

        static byte[] ReadAll(Stream stream)
        {
            MemoryStream ms = new MemoryStream();
            stream.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// Carries out one command; returns the reply to send, or null.
        /// </summary>
        JObject Command(JObject cmd)
        {
            int code = (int)cmd["cmd_code"], opr = (int)cmd["opr_code"];
            JObject c = (JObject)cmd["content"] ?? new JObject();
            Window w = c["win_id"] == null ? null : m_windows.First(x => x.Id == (int)c["win_id"]);
            switch (code * 100 + opr)
            {
                case 0x55 * 100 + 1:
                    foreach (JProperty p in c.Properties())
                        m_system[p.Name] = p.Value;
                    return null;
                case 0x55 * 100 + 2: return Reply(85, 1, m_system);
                case 0x55 * 100 + 3: return Reply(85, 2, new JObject { ["arr"] = m_clock });
                case 0x55 * 100 + 4: m_clock = (JArray)c["arr"]; return null;
                case 0x55 * 100 + 7: m_system["turnOnOff"] = c["turn_on"]; return null;
                case 0x55 * 100 + 8:
                    m_system["red_temp"] = c["red"];
                    m_system["green_temp"] = c["green"];
                    m_system["blue_temp"] = c["blue"];
                    return null;
                case 0x55 * 100 + 9: m_system["video_source"] = c["video_source"]; return null;
                case 0x55 * 100 + 10: m_system["brightness"] = c["brightness"]; return null;
                case 0x55 * 100 + 12: m_system["rotation"] = c["rotation"]; return null;
                case 0x55 * 100 + 14: m_system["bg_color"] = c["bg_color"]; return null;
                case 0x5A * 100 + 2: return Reply(85, 3, new JObject { ["max"] = 100, ["cur"] = m_volume });
                case 0x5A * 100 + 3: m_volume = (int)c["value"]; return null;
                case 0x51 * 100 + 1: return Control(w, (int)c["control"]);
                case 0x51 * 100 + 2:
                    w.Pos = (int)c["index"];
                    w.Paused = false;
                    return Position(w);
                case 0x51 * 100 + 3: w.Vol = (int)c["vol"]; return null;
                case 0x51 * 100 + 4: w.Mode = (int)c["mode"]; return null;
                case 0x52 * 100 + 1:
                    return Reply(82, 1, JObject.FromObject(new
                    {
                        win_id = w.Id, x = w.X, y = w.Y, width = w.Width, height = w.Height,
                        play_mode = w.Mode, switch_mode = 1, switch_time = w.SwitchTime, vol = w.Vol
                    }));
                case 0x54 * 100 + 1: return Reply(84, 1, new JObject { ["text"] = m_rollText });
                case 0x54 * 100 + 2: return Reply(84, 2, new JObject { ["program"] = new JArray(m_mutiText) });
                case 0x56 * 100 + 1:
                    JArray arr = new JArray();
                    for (int i = 0; i < w.PlayList.Count; i++)
                        arr.Add(new JObject { ["id"] = i, ["path"] = w.PlayList[i]["path"], ["selected"] = w.PlayList[i]["selected"] });
                    return Reply(86, 1, new JObject { ["win_id"] = w.Id, ["vol"] = w.Vol, ["pos"] = w.Pos, ["arr"] = arr });
                case 0x56 * 100 + 2:
                    for (int i = 0; i < w.Schemes.Count; i++)
                        w.Schemes[i]["pro_id"] = i + 1;
                    return Reply(86, 2, new JObject { ["arr"] = new JArray(w.Schemes.Select(s => { JObject o = (JObject)s.DeepClone(); o.Remove("arr"); return o; })) });
                case 0x56 * 100 + 3:
                    int pro = (int)c["pro_id"];
                    return Reply(86, 3, new JObject { ["win_id"] = w.Id, ["pro_id"] = pro, ["arr"] = w.Schemes[pro - 1]["arr"] });
                case 0x56 * 100 + 4:
                    return Reply(86, 4, new JObject { ["arr"] = new JArray(MediaFiles().Select(p => new JObject { ["path"] = p })) });
                case 0x56 * 100 + 5:
                    w.PlayList.Clear();
                    w.Pos = -1;
                    return null;
                case 0x56 * 100 + 6:
                    foreach (string path in c["path"].Values<string>())
                        w.PlayList.Add(Item(path));
                    return null;
                case 0x56 * 100 + 7:
                    foreach (int index in c["index"].Values<int>().OrderByDescending(i => i))
                    {
                        if ((bool)c["delete_file"])
                            File.Delete((string)w.PlayList[index]["path"]);
                        w.PlayList.RemoveAt(index);
                    }
                    return null;
                case 0x56 * 100 + 8: w.PlayList[(int)c["index"]]["selected"] = c["selected"]; return null;
                case 0x56 * 100 + 9:
                    int at = (int)c["pro_id"] - 1;
                    if (at >= 0 && at < w.Schemes.Count)
                        w.Schemes[at] = c;
                    else
                        w.Schemes.Add(c);
                    return null;
                case 0x56 * 100 + 10:
                    foreach (int p in c["pro_id"].Values<string>().Select(int.Parse).OrderByDescending(i => i))
                        w.Schemes.RemoveAt(p - 1);
                    return null;
                case 0x56 * 100 + 11:
                    foreach (string path in c["path"].Values<string>())
                        File.Delete(path);
                    return null;
                case 0x56 * 100 + 12:
                    File.Delete(Media((string)c["name"]) + ".part");
                    return null;
                default:
                    // restart, shut down, effects, version, screen tests, time correction
                    m_other[code + "/" + opr] = c;
                    return null;
            }
        }

        JObject Control(Window w, int control)
        {
            int count = w.PlayList.Count;
            switch (control)
            {
                case 0: w.Paused = false; if (w.Pos < 0) w.Pos = 0; break;
                case 1: w.Paused = false; w.Pos = count == 0 ? -1 : (Math.Max(w.Pos, 0) + count - 1) % count; break;
                case 2: w.Paused = true; break;
                case 3: w.Pos = -1; break;
                case 4: w.Paused = false; w.Pos = count == 0 ? -1 : (w.Pos + 1) % count; break;
            }
            return Position(w);
        }

        static JObject Position(Window w)
        {
            return Reply(81, 1, new JObject { ["win_id"] = w.Id, ["pos"] = w.Pos });
        }

        static JObject Reply(int code, int opr, JObject content)
        {
            return new JObject { ["cmd_code"] = code, ["opr_code"] = opr, ["content"] = content };
        }

        List<string> MediaFiles()
        {
            return Directory.GetFiles(m_folder).Where(f => !f.EndsWith(".part")).OrderBy(f => f).ToList();
        }

        void Send(IPAddress pc, JObject reply)
        {
            try
            {
                using (TcpClient client = new TcpClient(new IPEndPoint(m_ip, 0)))
                {
                    client.Connect(pc, 5763);
                    byte[] data = Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
                    client.GetStream().Write(data, 0, data.Length);
                }
                Console.WriteLine("  reply {0}/{1} to {2}", reply["cmd_code"], reply["opr_code"], pc);
            }
            catch (SocketException ex)
            {
                Console.WriteLine("  reply to {0} failed: {1}", pc, ex.Message);
            }
        }

        /// <summary>
        /// Every item plays for its window's switch time; the next follows the play mode.
        /// </summary>
        void Playing()
        {
            while (true)
            {
                Thread.Sleep(5000);
                List<JObject> replies = new List<JObject>();
                IPAddress pc;
                lock (m_lock)
                {
                    pc = m_pc;
                    foreach (Window w in m_windows.Where(x => !x.Paused && x.Pos >= 0 && x.PlayList.Count > 0))
                    {
                        int count = w.PlayList.Count;
                        if (w.Mode == 0) w.Pos = (w.Pos + 1) % count;
                        else if (w.Mode == 1) w.Pos = m_random.Next(count);
                        else if (w.Mode == 2) w.Pos = w.Pos + 1 >= count ? 0 : w.Pos + 1;
                        if (w.Mode == 2 && w.Pos == 0) w.Paused = true;
                        replies.Add(Position(w));
                    }
                }
                if (pc != null)
                    foreach (JObject reply in replies)
                        Send(pc, reply);
            }
        }

        byte[] Heartbeat()
        {
            List<byte> list = new List<byte> { (byte)'A', (byte)'N', (byte)'D', 1, (byte)'P', 2 };
            byte[] id = BitConverter.GetBytes(m_ip.GetAddressBytes()[3]);
            list.AddRange(new byte[] { 0, 0, 0, id[0] });
            byte[] name = Encoding.ASCII.GetBytes((string)m_system["device_name"] ?? m_name);
            byte[] pwd = Encoding.ASCII.GetBytes((string)m_system["device_pwd"] ?? "123");
            list.AddRange(new byte[] { (byte)(name.Length >> 8), (byte)name.Length });
            list.AddRange(name);
            list.AddRange(new byte[] { (byte)(pwd.Length >> 8), (byte)pwd.Length });
            list.AddRange(pwd);
            list.Add((byte)m_windows.Count);
            foreach (Window w in m_windows)
                list.AddRange(new byte[] { (byte)w.Id, (byte)w.Mode, 1, (byte)w.SwitchTime });
            list.AddRange(m_ip.GetAddressBytes());
            return list.ToArray();
        }

        void Udp()
        {
            using (UdpClient udp = new UdpClient(new IPEndPoint(m_ip, 5760)))
            {
                string[] kinds = { "", "search", "heartbeat", "exit heartbeat" };
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] data = udp.Receive(ref from);
                    int kind = data.Length > 5 && data[5] < kinds.Length ? data[5] : 0;
                    Console.WriteLine("datagram from {0}: {1} ({2} bytes)", from, kinds[kind] == "" ? "unknown" : kinds[kind], data.Length);
                    if (kind == 3)
                        lock (m_lock)
                            m_pc = null;
                    if (kind == 1 || kind == 2)
                    {
                        byte[] heartbeat;
                        lock (m_lock)
                        {
                            if (kind == 2)
                                m_pc = from.Address;
                            heartbeat = Heartbeat();
                        }
                        udp.Send(heartbeat, heartbeat.Length, from);
                    }
                }
            }
        }

        /// <summary>
        /// An upload is one JSON header line {name, type, size, offset}, then the file from
        /// offset on. It is kept as name.part until it is whole.
        /// </summary>
        void Files()
        {
            TcpListener listener = new TcpListener(m_ip, 5761);
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    Stream stream = client.GetStream();
                    List<byte> line = new List<byte>();
                    int b;
                    while ((b = stream.ReadByte()) >= 0 && b != '\n')
                        line.Add((byte)b);
                    JObject head = (JObject)JObject.Parse(Encoding.UTF8.GetString(line.ToArray()))["content"];
                    string name = Path.GetFileName((string)head["name"]);
                    string part = Media(name) + ".part";
                    long offset = (long)head["offset"], size = (long)head["size"];
                    long length;
                    using (FileStream fs = new FileStream(part, FileMode.OpenOrCreate))
                    {
                        fs.SetLength(offset);
                        fs.Seek(offset, SeekOrigin.Begin);
                        try { stream.CopyTo(fs); }
                        catch (IOException) { }
                        length = fs.Length;
                    }
                    if (length == size)
                    {
                        File.Delete(Media(name));
                        File.Move(part, Media(name));
                    }
                    Console.WriteLine("upload of {0} (type {1}) from byte {2}: {3} of {4} bytes{5}", name, head["type"], offset, length, size,
                        length == size ? ", stored" : ", unfinished");
                }
            }
        }

        static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.WriteLine("usage: PlayerStandIn.exe ADDRESS [NAME]");
                return;
            }
            new Player(args[0], args.Length > 1 ? args[1] : "Player-" + args[0].Split('.').Last()).Run();
        }
    }
}
