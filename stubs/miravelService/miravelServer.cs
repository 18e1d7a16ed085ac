// Stand-in for the two miravel SOAP web services (update service and file service) that the programs call and that cannot be had here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using Globalspace;

namespace miravelServer
{
    //一次请求: 参数和已校验的账号
    class Req
    {
        public Dictionary<string, string> P = new Dictionary<string, string>();
        public string Acc;      //账号
        public string[] A;      //acc,pwd,name,blsvr,max_space,max_file,unallow_ext,act_times
        public int Uid;         //accounts.txt 行号
        public string S(string n) { string v; return P.TryGetValue(n, out v) ? v : ""; }
        public long L(string n) { return long.Parse(S(n), CultureInfo.InvariantCulture); }
        public int I(string n) { return int.Parse(S(n), CultureInfo.InvariantCulture); }
        public byte[] B(string n) { return Convert.FromBase64String(S(n)); }
    }

    //应答: r_* 类型的字段, 按顺序
    class Reply
    {
        public List<KeyValuePair<string, string>> F = new List<KeyValuePair<string, string>>();
        public Reply(string code, string desc) { Add("r_code", code).Add("r_desc", desc); }
        public Reply Add(string n, object v)
        {
            if (v != null)
                F.Add(new KeyValuePair<string, string>(n, v is byte[] ? Convert.ToBase64String((byte[])v) : Convert.ToString(v, CultureInfo.InvariantCulture)));
            return this;
        }
    }

    class Program
    {
        const int PART = 1048576;   //每块 1 MiB
        static string Data;         //数据目录
        static Dictionary<string, object> Locks = new Dictionary<string, object>();
        static Dictionary<string, Func<Req, Reply>> Ops = new Dictionary<string, Func<Req, Reply>>
        {
            { "WSVC_SOFTWARE_VERSION", SoftwareVersion },
            { "WSVC_SOFTWARE_DOWNLOAD_COMP", SoftwareDownload },
            { "WSVC_USER_CHECK", UserCheck },
            { "WSVC_FILES_UPLOAD_CHECK", UploadCheck },
            { "WSVC_FILES_UPLOAD_COMP", Upload },
            { "WSVC_FILELIST_COMP", FileList },
            { "WSVC_FILES_DOWNLOAD_COMP", FileDownload },
            { "WSVC_FILES_ATTR_FTYPE", AttrFtype },
            { "WSVC_FILES_ATTR_FTYPE_BATCH", AttrFtypeBatch },
            { "WSVC_FILES_DELE", Dele },
            { "WSVC_FILES_DELE_BATCH", DeleBatch },
        };
        static readonly string[] Tags = { "fid", "name", "size", "root", "sub", "type", "flag", "updtime", "ftype" };

        static void Main(string[] args)
        {
            Data = args[1];
            HttpListener hl = new HttpListener();
            hl.Prefixes.Add("http://localhost:" + args[0] + "/");
            hl.Start();
            Console.WriteLine("listening " + args[0]);
            Console.Out.Flush();
            while (true)
            {
                HttpListenerContext ctx = hl.GetContext();
                ThreadPool.QueueUserWorkItem(o => Serve(ctx));
            }
        }

        //读 SOAP 请求, 执行, 写 SOAP 应答
        static void Serve(HttpListenerContext ctx)
        {
            string body;
            int status = 200;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(ctx.Request.InputStream);
                XmlElement op = null;
                foreach (XmlNode n in doc.DocumentElement.ChildNodes)
                    if (n.LocalName == "Body")
                        foreach (XmlNode m in n.ChildNodes)
                            if (op == null && m is XmlElement) op = (XmlElement)m;
                if (op == null || !Ops.ContainsKey(op.LocalName))
                    throw new Exception("未知操作: " + (op == null ? "" : op.LocalName));
                Req r = new Req();
                foreach (XmlNode n in op.ChildNodes)
                    if (n is XmlElement) r.P[n.LocalName] = n.InnerText;
                body = Envelope(op.LocalName, op.NamespaceURI, Run(op.LocalName, r));
            }
            catch (Exception e)
            {
                status = 500;
                body = "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) + "</faultstring></soap:Fault>";
            }
            byte[] b = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            try
            {
                ctx.Response.OutputStream.Write(b, 0, b.Length);
                ctx.Response.OutputStream.Close();
            }
            catch (IOException)
            {
                //客户端已断开(如停止下载): 放弃这次应答, 服务继续运行
                ctx.Response.Abort();
            }
        }

        static string Envelope(string op, string ns, Reply rep)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<" + op + "Response xmlns=\"" + SecurityElement.Escape(ns) + "\"><" + op + "Result>true</" + op + "Result><wsvc_return>");
            foreach (KeyValuePair<string, string> f in rep.F)
                sb.Append("<" + f.Key + ">" + SecurityElement.Escape(f.Value) + "</" + f.Key + ">");
            sb.Append("</wsvc_return></" + op + "Response>");
            return sb.ToString();
        }

        //校验码, 账号密码, 然后在账号锁内执行
        static Reply Run(string op, Req r)
        {
            string key = r.S("wsvc_key");
            r.Acc = r.S("user_acc");
            if (Array.IndexOf(ReadLines(Path.Combine(Data, "keys.txt")), key) < 0
                || r.S("wsvc_vcode") != Soft_Global.GetEncCode(r.S("wsvc_name"), key, r.Acc))
                return new Reply("001", "校验码错误");
            if (op.StartsWith("WSVC_SOFTWARE_"))
                return Ops[op](r);
            string[] lines = ReadLines(Path.Combine(Data, "accounts.txt"));
            for (int i = 0; i < lines.Length && r.A == null; i++)
            {
                string[] s = lines[i].Split('|');
                if (s.Length >= 8 && s[0] == r.Acc && s[1] == r.S("user_pwd"))
                {
                    r.A = new string[8];
                    Array.Copy(s, r.A, 6);
                    r.A[6] = string.Join("|", s, 6, s.Length - 7);
                    r.A[7] = s[s.Length - 1];
                    r.Uid = i + 1;
                }
            }
            if (r.A == null)
                return new Reply("002", "用户名或密码错误");
            object lk;
            lock (Locks)
            {
                if (!Locks.TryGetValue(r.Acc, out lk)) Locks[r.Acc] = lk = new object();
            }
            lock (lk)
            {
                return Ops[op](r);
            }
        }

        //最新升级包
        static Reply SoftwareVersion(Req r)
        {
            string dir = Path.Combine(Data, "software");
            string best = null;
            foreach (string f in Directory.GetFiles(dir))
            {
                string n = Path.GetFileName(f);
                if (n.EndsWith(".EXE", StringComparison.OrdinalIgnoreCase) && (best == null || string.CompareOrdinal(n, best) > 0))
                    best = n;
            }
            if (best == null)
                return new Reply("003", "没有升级包");
            return new Reply("000", "成功").Add("s_version", Path.GetFileNameWithoutExtension(best))
                .Add("s_filesize", new FileInfo(Path.Combine(dir, best)).Length).Add("s_filepath", best);
        }

        static Reply SoftwareDownload(Req r)
        {
            return PartReply(Path.Combine(Data, "software", Path.GetFileName(r.S("filepath"))), r.I("c_filepart"));
        }

        //文件的第 part 块(从1开始), 压缩后更小时压缩
        static Reply PartReply(string path, int part)
        {
            if (!File.Exists(path))
                return new Reply("003", "文件不存在");
            byte[] b;
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                long pos = (long)(part - 1) * PART;
                if (part < 1 || (pos >= fs.Length && part > 1))
                    return new Reply("004", "文件块不存在");
                b = new byte[Math.Min(PART, fs.Length - pos)];
                fs.Seek(pos, SeekOrigin.Begin);
                for (int n = 0, k; n < b.Length; n += k)
                    k = fs.Read(b, n, b.Length - n);
            }
            byte[] c = Soft_Global.Compress(b);
            bool z = c.Length < b.Length;
            return new Reply("000", "成功").Add("file_c_size", (long)b.Length).Add("file_comp", z ? 1 : 0).Add("file_stream", z ? c : b);
        }

        static Reply UserCheck(Req r)
        {
            List<string[]> l = ReadList(r.Acc);
            long space = 0;
            foreach (string[] f in l) space += long.Parse(f[2]);
            return new Reply("000", "登录成功").Add("user_uid", (long)r.Uid).Add("user_name", r.A[2]).Add("user_blsvr", r.A[3])
                .Add("user_files", (long)l.Count).Add("user_space", space).Add("user_max_space", long.Parse(r.A[4]))
                .Add("user_max_file", long.Parse(r.A[5])).Add("user_unallow_ext", r.A[6]).Add("user_act_times", int.Parse(r.A[7]));
        }

        static Reply UploadCheck(Req r)
        {
            string fid = r.S("fileid");
            string[] f = Find(ReadList(r.Acc), fid);
            if (f != null && long.Parse(f[2]) == r.L("t_size") && f[7] == r.S("upd_time") && File.Exists(Path.Combine(AccDir(r.Acc), fid)))
                return new Reply("000", "文件已备份");
            return AddParts(new Reply("999", "可以上传"), PartDir(r.Acc, fid));
        }

        //存一块; 块齐了就合并成整个文件并登记
        static Reply Upload(Req r)
        {
            string fid = r.S("fileid");
            string dir = PartDir(r.Acc, fid);
            byte[] b = r.B("buffers");
            if (r.I("file_comp") == 1)
                b = Soft_Global.Decompress(b);
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, r.I("c_parts").ToString("D5")), b);
            Reply rep = AddParts(new Reply("000", "上传成功"), dir);
            int t = r.I("t_parts");
            for (int i = 1; i <= t; i++)
                if (!File.Exists(Path.Combine(dir, i.ToString("D5"))))
                    return rep;
            using (FileStream fs = new FileStream(Path.Combine(AccDir(r.Acc), fid), FileMode.Create, FileAccess.Write))
                for (int i = 1; i <= t; i++)
                {
                    byte[] p = File.ReadAllBytes(Path.Combine(dir, i.ToString("D5")));
                    fs.Write(p, 0, p.Length);
                }
            Directory.Delete(dir, true);
            List<string[]> l = ReadList(r.Acc);
            string[] old = Find(l, fid);
            string[] f = { fid, r.S("filename"), r.L("t_size").ToString(), r.S("root_dir"), r.S("sub_dir"), "1", "1", r.S("upd_time"), FType(r.S("filename")).ToString() };
            if (old != null)
            {
                f[5] = old[5];
                f[8] = old[8];
                l[l.IndexOf(old)] = f;
            }
            else
                l.Add(f);
            WriteList(r.Acc, l);
            return rep;
        }

        //已收到的块: "00001|00003|" 和总字节数
        static Reply AddParts(Reply rep, string dir)
        {
            string s = "";
            long size = 0;
            if (Directory.Exists(dir))
            {
                List<string> ps = new List<string>(Directory.GetFiles(dir));
                ps.Sort(string.CompareOrdinal);
                foreach (string p in ps)
                {
                    s += Path.GetFileName(p) + "|";
                    size += new FileInfo(p).Length;
                }
            }
            return rep.Add("file_up_parts", s).Add("file_up_size", size);
        }

        //文件类别: 1文档 2图片 3音乐 4视频 5压缩包 6程序 0其他
        static int FType(string name)
        {
            string e = Path.GetExtension(name).ToLowerInvariant() + " ";
            //客户端的分类: 1 普通文件, 2 常用软件, 3 我的图片, 4 我的视频, 5 我的音乐 (0 无分类, 6 我的收藏 由用户设定)
            string[] g = { ".doc .docx .xls .xlsx .ppt .pdf .txt .rar .zip .7z ", ".exe .msi ", ".jpg .jpeg .png .gif .bmp ", ".avi .mp4 .rmvb .wmv ", ".mp3 .wav .wma " };
            for (int i = 0; i < g.Length; i++)
                if (e.Length > 2 && g[i].Contains(e)) return i + 1;
            return 0;
        }

        static Reply FileList(Req r)
        {
            StringBuilder sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"" + Encoding.Default.WebName + "\"?><LIST>");
            foreach (string[] f in ReadList(r.Acc))
            {
                sb.Append("<ITEM>");
                for (int i = 0; i < Tags.Length; i++)
                    sb.Append("<" + Tags[i] + ">" + SecurityElement.Escape(f[i]) + "</" + Tags[i] + ">");
                sb.Append("</ITEM>");
            }
            sb.Append("</LIST>");
            byte[] b = Encoding.Default.GetBytes(sb.ToString());
            byte[] c = Soft_Global.Compress(b);
            bool z = c.Length < b.Length;
            return new Reply("000", "成功").Add("file_comp", z ? 1 : 0).Add("xml_list", z ? c : b);
        }

        static Reply FileDownload(Req r)
        {
            string fid = r.S("fileid");
            if (Find(ReadList(r.Acc), fid) == null)
                return new Reply("003", "文件不存在");
            return PartReply(Path.Combine(AccDir(r.Acc), fid), r.I("parts"));
        }

        //设置属性和类别; 共享密码存在 spwd.txt
        static Reply AttrFtype(Req r)
        {
            string fid = r.S("fileid");
            List<string[]> l = ReadList(r.Acc);
            string[] f = Find(l, fid);
            if (f == null)
                return new Reply("003", "文件不存在");
            f[5] = r.I("attr").ToString();
            f[8] = r.I("ftype").ToString();
            WriteList(r.Acc, l);
            string sp = Path.Combine(AccDir(r.Acc), "spwd.txt");
            List<string> pw = new List<string>();
            foreach (string s in ReadLines(sp))
                if (!s.StartsWith(fid + "|")) pw.Add(s);
            if (r.S("s_pwd") != "")
                pw.Add(fid + "|" + r.S("s_pwd"));
            File.WriteAllLines(sp, pw.ToArray());
            return new Reply("000", "设置成功");
        }

        static Reply AttrFtypeBatch(Req r)
        {
            List<string[]> l = ReadList(r.Acc);
            foreach (string[] f in l)
                if (Match(f, r.S("inftype")))
                {
                    f[5] = r.I("attr").ToString();
                    f[8] = r.I("ftype").ToString();
                }
            WriteList(r.Acc, l);
            return new Reply("000", "设置成功");
        }

        static Reply Dele(Req r)
        {
            List<string[]> l = ReadList(r.Acc);
            string[] f = Find(l, r.S("fileid"));
            if (f == null)
                return new Reply("003", "文件不存在");
            f[6] = r.I("flag").ToString();
            WriteList(r.Acc, l);
            return new Reply("000", "操作成功");
        }

        static Reply DeleBatch(Req r)
        {
            List<string[]> l = ReadList(r.Acc);
            foreach (string[] f in l)
                if (Match(f, r.S("filetype")))
                    f[6] = r.I("flag").ToString();
            WriteList(r.Acc, l);
            return new Reply("000", "操作成功");
        }

        //类别过滤: "n" 或 "TYPE|n" (7 = 全部), "PATH|x" = 路径含 x
        static bool Match(string[] f, string filter)
        {
            string[] s = filter.Split('|');
            if (s[0] == "PATH" && s.Length > 1)
                return (f[3] + f[4]).Contains(s[1]);
            string t = s[s.Length - 1];
            return t == "7" || f[8] == t;
        }

        static string AccDir(string acc)
        {
            string d = Path.Combine(Data, "files", acc);
            Directory.CreateDirectory(d);
            return d;
        }

        static string PartDir(string acc, string fid)
        {
            return Path.Combine(Data, "parts", acc, fid);
        }

        static string[] ReadLines(string path)
        {
            if (!File.Exists(path)) return new string[0];
            List<string> l = new List<string>();
            foreach (string s in File.ReadAllLines(path))
                if (s.Trim() != "") l.Add(s.Trim());
            return l.ToArray();
        }

        //list.txt: fid|name|size|root|sub|type|flag|updtime|ftype
        static List<string[]> ReadList(string acc)
        {
            List<string[]> l = new List<string[]>();
            foreach (string s in ReadLines(Path.Combine(AccDir(acc), "list.txt")))
                l.Add(s.Split('|'));
            return l;
        }

        static void WriteList(string acc, List<string[]> l)
        {
            List<string> s = new List<string>();
            foreach (string[] f in l) s.Add(string.Join("|", f));
            File.WriteAllLines(Path.Combine(AccDir(acc), "list.txt"), s.ToArray());
        }

        static string[] Find(List<string[]> l, string fid)
        {
            foreach (string[] f in l)
                if (f[0] == fid) return f;
            return null;
        }
    }
}
