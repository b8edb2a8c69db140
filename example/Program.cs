// The start: does the control program's part for one module. It creates the module, starts it,
// then reads "NAME value" lines from standard input, sets each input and prints every output
// assignment as "NAME = value".
using System;
using System.Linq;
using System.Text;
using Crestron.Logos.SplusObjects;

internal static class Program
{
    private static readonly Type[] Modules =
    {
        typeof(CrestronModule_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0.CrestronModuleClass_AMFM_UI_LIST_PROCESSOR__CORE3__V1_0_0),
        typeof(CrestronModule_SIRIUS_GUIDE_ENGINE_V1_1_0.CrestronModuleClass_SIRIUS_GUIDE_ENGINE_V1_1_0),
        typeof(CrestronModule_SIRIUS_XM_CORE_3_INTERFACE_V1_0.CrestronModuleClass_SIRIUS_XM_CORE_3_INTERFACE_V1_0),
        typeof(CrestronModule_C2N_TXM_GUIDE_ENGINE_V2_0.CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V2_0),
        typeof(CrestronModule_C2N_TXM_GUIDE_ENGINE_V3_0.CrestronModuleClass_C2N_TXM_GUIDE_ENGINE_V3_0),
        typeof(CrestronModule_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2.CrestronModuleClass_AMFM_CORE3_MEDIA_PLAYER_ENGINE_V1_0_2),
        typeof(CrestronModule_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0.CrestronModuleClass_ADAGIO_XM_SIRIUS_NOW_PLAYING_COMBINER_V1_0),
    };

    /// <summary>
    /// Output and log events come from module handler threads while the main loop also writes, so
    /// each write takes this lock and lines do not interleave.
    /// </summary>
    private static readonly object Sync = new object();

    private static int Main(string[] args)
    {
        // The first argument picks a module by case-insensitive substring of its class name, and
        // exactly one must match. For example, "guide" matches three classes (SIRIUS_GUIDE_ENGINE
        // and both C2N_TXM guide engines), so it is rejected, while "v3_0" matches only the
        // C2N_TXM V3_0 class.
        Type[] picked = args.Length >= 1
            ? Modules.Where(t => t.Name.IndexOf(args[0], StringComparison.OrdinalIgnoreCase) >= 0).ToArray()
            : new Type[0];
        // Every further argument needs an '=' after at least one character, so "X" and "=1" both
        // fail and print the usage.
        if (picked.Length != 1 || args.Skip(1).Any(a => a.IndexOf('=') < 1))
        {
            Console.Error.WriteLine(args.Length >= 1 && picked.Length != 1
                ? string.Format("'{0}' matches {1} modules; give a part of one module's name:", args[0], picked.Length == 0 ? "no" : "several")
                : "usage: example <module> [NAME=value ...] < input.txt, where <module> is a part of one module's name:");
            foreach (Type t in Modules)
                Console.Error.WriteLine("  " + t.Name);
            return 2;
        }

        var host = new ModuleHost(picked[0]);
        // Values are escaped so that control bytes stay on one printed line.
        host.Output += (name, value) => { lock (Sync) Console.WriteLine("{0} = {1}", name, Escape(value)); };
        host.Log += text => { lock (Sync) Console.Write(text.Replace("\r\n", "\n")); };
        // NAME=value arguments are inputs that already hold their value when start-up runs.
        foreach (string arg in args.Skip(1))
        {
            try
            {
                // The split is at the first '=', so a value may itself contain '='. A bad name or
                // value is only reported, and the remaining arguments still apply.
                host.Set(arg.Substring(0, arg.IndexOf('=')), Unescape(arg.Substring(arg.IndexOf('=') + 1)));
            }
            catch (ArgumentException e)
            {
                Console.WriteLine("argument {0}: {1}", arg, e.Message);
            }
        }
        if (!host.Start())
            Console.Error.WriteLine("start-up did not finish");

        string line;
        int number = 0;
        while ((line = Console.ReadLine()) != null)
        {
            number++;
            // Blank lines are skipped after being counted, so reported line numbers match the
            // input file.
            if (line.Trim().Length == 0)
                continue;
            // The split is at the first space only. "NAME" alone sets an empty value, which a
            // digital or analog input rejects as an ArgumentException.
            int space = line.IndexOf(' ');
            string name = space < 0 ? line : line.Substring(0, space);
            string value = space < 0 ? "" : line.Substring(space + 1);
            try
            {
                host.Set(name, Unescape(value));
            }
            catch (ArgumentException e)
            {
                lock (Sync) Console.WriteLine("line {0}: {1}", number, e.Message);
                continue;
            }
            // Waiting for idle after each line makes the outputs of one input print before the
            // next input is set. Handlers sleeping in Delay are not waited for here.
            if (!host.WaitIdle())
                Console.Error.WriteLine("line {0}: the module did not become idle", number);
        }
        // At end of input, sleeping handlers are waited for too, so their outputs print before
        // exit. A timeout is ignored.
        host.WaitIdle(true);
        return 0;
    }

    /// <summary>\r, \n, \xHH and \\ in typed text become the bytes they name.</summary>
    private static string Unescape(string s)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            // A backslash as the last character is kept as it is.
            if (s[i] != '\\' || i + 1 == s.Length)
            {
                sb.Append(s[i]);
                continue;
            }
            // Any other escape, or \x without two hex digits, throws ArgumentException, which both
            // callers report.
            char c = s[++i];
            if (c == 'r') sb.Append('\r');
            else if (c == 'n') sb.Append('\n');
            else if (c == '\\') sb.Append('\\');
            else if (c == 'x' && i + 2 < s.Length && Uri.IsHexDigit(s[i + 1]) && Uri.IsHexDigit(s[i + 2]))
            {
                // "\x0D" gives char 13. i moves past the two digits here, and the loop's i++ then
                // steps beyond them. The check i + 2 < s.Length ensures both digits exist.
                sb.Append((char)Convert.ToInt32(s.Substring(i + 1, 2), 16));
                i += 2;
            }
            else
                throw new ArgumentException("bad escape \\" + c);
        }
        return sb.ToString();
    }

    /// <summary>
    /// The inverse of Unescape for chars up to 0xFF. CR, LF and backslash get short forms, and
    /// other chars below 0x20 or from 0x7F up become \xHH, so a tab prints as \x09.
    /// </summary>
    private static string Escape(string s)
    {
        var sb = new StringBuilder();
        foreach (char c in s)
        {
            if (c == '\r') sb.Append("\\r");
            else if (c == '\n') sb.Append("\\n");
            else if (c == '\\') sb.Append("\\\\");
            else if (c < 0x20 || c >= 0x7F) sb.AppendFormat("\\x{0:X2}", (int)c);
            else sb.Append(c);
        }
        return sb.ToString();
    }
}
