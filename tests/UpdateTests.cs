// update.exe 的任务: 以用户的方式启动 (服务替身, 程序目录副本)。
using System;
using System.CodeDom.Compiler;
using System.IO;
using NUnit.Framework;

namespace tests
{
    [TestFixture]
    public class UpdateTests
    {
        const string Key = "E40E310AC86B7185AC70D69E3ADCB709";
        string bin;

        /// <summary>
        /// The server must start first, because CopyBin writes its port into the copied configs.
        /// </summary>
        [SetUp] public void Up() { Stand.StartServer(); bin = Stand.CopyBin(); }
        /// <summary>
        /// Every process whose command line contains this run's unique bin path is killed,
        /// including a started Main.exe.
        /// </summary>
        [TearDown] public void Down() { Stand.KillAll(bin); Stand.StopServer(); }

        System.Diagnostics.Process Update(string arg)
        {
            // The whole pipe-separated request is passed as one quoted argument; null passes no
            // argument at all.
            return Stand.Start(Path.Combine(bin, "update.exe"), arg == null ? "" : "\"" + arg + "\"");
        }

        [Test]
        public void SameVersion_StartsMainAndExits()
        {
            Assert.IsTrue(Update("UPDATE|V1.11.00|http://updates.example/update.html|" + Key).WaitForExit(60000));
            // Same version: update.exe starts Main.exe with "UPDATED|" plus the current version
            // and exits.
            Assert.AreNotEqual(0, Stand.FindProc("Main.exe UPDATED|V1.11.00", 15000));
        }

        [Test]
        public void NewerVersion_FetchesPartsJoinsAndRunsPackage()
        {
            // 升级包: 自解压程序, 记下参数; 后附 1.5 MiB 数据, 共 2 个分段
            string args = Path.Combine(bin, "pkgargs.txt");
            string pkg = Path.Combine(Stand.Data, "software/V1.12.00.EXE");
            CompilerParameters cp = new CompilerParameters { GenerateExecutable = true, OutputAssembly = pkg };
            // The package is a small program that writes its own arguments to pkgargs.txt.
            CompilerResults cr = CodeDomProvider.CreateProvider("CSharp").CompileAssemblyFromSource(cp,
                "class P { static void Main(string[] a) { System.IO.File.WriteAllText(@\"" + args + "\", string.Join(\" \", a)); } }");
            Assert.IsEmpty(cr.Errors);
            // 1536 KiB of seeded random data makes the package longer than one 1048576-byte part,
            // so it is fetched in two parts.
            byte[] tail = new byte[1536 * 1024];
            new Random(1).NextBytes(tail);
            using (FileStream fs = new FileStream(pkg, FileMode.Append)) fs.Write(tail, 0, tail.Length);
            byte[] want = File.ReadAllBytes(pkg);

            // 已在本地的分段不再下载: 第 2 段预先放一份不同的内容; 上次写了一半的第 1 段重新下载
            Directory.CreateDirectory(Path.Combine(bin, "UPDATE"));
            // A short first part (1000 bytes) counts as unfinished and must be downloaded again.
            File.WriteAllBytes(Path.Combine(bin, "UPDATE/V1.12.00.EXE_1"), new byte[1000]);
            byte[] part2 = new byte[want.Length - 1048576];
            File.WriteAllBytes(Path.Combine(bin, "UPDATE/V1.12.00.EXE_2"), part2);
            // A second part of the right length, all zeros, is kept, so the expected joined file
            // has zeros from offset 1048576.
            Array.Copy(part2, 0, want, 1048576, part2.Length);

            Assert.IsTrue(Update("UPDATE|V1.11.00|http://updates.example/update.html|" + Key).WaitForExit(90000));
            Assert.AreEqual(want, File.ReadAllBytes(Path.Combine(bin, "UPDATE/V1.12.00.EXE")));
            // The package is run with "-s" and "-d" followed directly by the program folder.
            Assert.AreEqual("-s -d" + bin, File.ReadAllText(args));
            Assert.AreNotEqual(0, Stand.FindProc("Main.exe UPDATED|V1.12.00", 15000));
        }

        [Test]
        public void WrongKey_RetryDialogThenCancelExits()
        {
            System.Diagnostics.Process p = Update("UPDATE|V1.11.00|http://updates.example/update.html|WRONGKEY");
            // A wrong key shows an error dialog; Return accepts the retry.
            Assert.IsTrue(Stand.WindowKey("错误提示", "Return", 30000), "no retry dialog");
            System.Threading.Thread.Sleep(2000);
            // The retry fails again, and Escape cancels the second dialog.
            Assert.IsTrue(Stand.WindowKey("错误提示", "Escape", 30000), "no second dialog after OK");
            Assert.IsTrue(p.WaitForExit(30000));
            // Matching on the full path of this run's Main.exe checks that nothing was started
            // after cancelling.
            Assert.AreEqual(0, Stand.FindProc(Path.Combine(bin, "Main.exe"), 2000));
        }

        [Test]
        public void NoUpdateRequest_StartsMain()
        {
            // With no request at all, update.exe just starts Main.exe.
            Assert.IsTrue(Update(null).WaitForExit(30000));
            Assert.AreNotEqual(0, Stand.FindProc("Main.exe", 15000));
            Stand.KillAll(bin);
            // An "UPDATED|" argument also starts Main.exe without contacting the server.
            Assert.IsTrue(Update("UPDATED|V1.11.00").WaitForExit(30000));
            Assert.AreNotEqual(0, Stand.FindProc("Main.exe", 15000));
        }
    }
}
