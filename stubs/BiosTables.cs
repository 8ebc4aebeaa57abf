// Stand-in for the console BIOS's function tables at 0xA0, 0xB0 and 0xC0: the function number in
// T1, the arguments in A0-A3 (then the stack from SP+16), the result in V0. It holds the functions
// the routines call. The string and memory ones work on emulated memory, printf and puts write to
// standard output, and the rest answer as a BIOS whose devices raise nothing: no interrupt is
// taken, no event comes due, pads and cards report success.
using System;
using System.Text;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;

namespace RecompOne.Runtime.Dispatch;

public static class BiosTables
{
    // Where the BIOS keeps its B0 table in kernel RAM (GetB0Table answers it). The stand-in keeps no
    // kernel there, so the table's entries read as whatever that RAM holds.
    private const uint B0Table = 0x00000874;

    private static uint eventsOpened;
    // ChangeClearRCnt's flag per root counter (1: the BIOS acknowledges the counter's interrupt).
    private static readonly uint[] clearRCnt = [1, 1, 1, 1];

    public static void CallA0(CpuContext c, IMemory m)
    {
        switch (c.T1)
        {
            case 0x18: // strncmp(s1, s2, n): the difference of the first unequal bytes, 0 if none
                c.V0 = 0;
                for (uint i = 0; i < (int)c.A2; i++)
                {
                    int a = m.ReadU8(c.A0 + i), b = m.ReadU8(c.A1 + i);
                    if (a != b || a == 0)
                    {
                        c.V0 = (uint)(a - b);
                        break;
                    }
                }
                break;
            case 0x27: // bcopy(src, dst, len)
                for (uint i = 0; i < (int)c.A2; i++)
                    m.WriteU8(c.A1 + i, m.ReadU8(c.A0 + i));
                break;
            case 0x28: // bzero(dst, len): dst, or 0 when there was nothing to clear
                for (uint i = 0; i < (int)c.A1; i++)
                    m.WriteU8(c.A0 + i, 0);
                c.V0 = (int)c.A1 > 0 ? c.A0 : 0;
                break;
            case 0x3A: // _exit(code): the program ends with its code
                Console.Out.Flush();
                Environment.Exit((int)c.A0);
                break;
            case 0x3F: // printf(format, ...): the number of characters written
                string text = Format(c, m);
                Console.Out.Write(text);
                c.V0 = (uint)text.Length;
                break;
            case 0x44: // FlushCache: recompiled code has no instruction cache
            case 0x72: // CdRemove: no CD-ROM handler was installed
                break;
            case 0x49: // GPU_cw(word): the word goes to the GPU's command port, GP0
                m.WriteU32(0x1F801810, c.A0);
                break;
            default:
                throw Unknown(0xA0, c.T1);
        }
    }

    public static void CallB0(CpuContext c, IMemory m)
    {
        switch (c.T1)
        {
            case 0x07: // DeliverEvent: nothing waits on an event
            case 0x17: // ReturnFromException, ResetEntryInt, HookEntryInt: no exception is taken
            case 0x18:
            case 0x19:
            case 0x5B: // ChangeClearPAD
                break;
            case 0x08: // OpenEvent: a new handle
                c.V0 = 0xF1000000u | eventsOpened++;
                break;
            case 0x09: // CloseEvent, EnableEvent, InitPAD, StartPAD, PAD_init: done
            case 0x0C:
            case 0x12:
            case 0x13:
            case 0x15:
                c.V0 = 1;
                break;
            case 0x3F: // puts(s)
                Console.Out.Write(ReadString(m, c.A0));
                break;
            case 0x51: // Krom2RawAdd: no kanji font ROM, so no character is found
                c.V0 = 0xFFFFFFFF;
                break;
            case 0x57: // GetB0Table
                c.V0 = B0Table;
                break;
            default:
                throw Unknown(0xB0, c.T1);
        }
    }

    public static void CallC0(CpuContext c, IMemory m)
    {
        switch (c.T1)
        {
            case 0x02: // SysEnqIntRP, SysDeqIntRP: no device raises the interrupt
            case 0x03:
                c.V0 = 0;
                break;
            case 0x0A: // ChangeClearRCnt(counter, flag): the flag it had
                c.V0 = clearRCnt[c.A0 & 3];
                clearRCnt[c.A0 & 3] = c.A1;
                break;
            default:
                throw Unknown(0xC0, c.T1);
        }
    }

    private static NotSupportedException Unknown(uint table, uint function) =>
        new($"BIOS function 0x{table:X2}:0x{function:X2} is not in this stand-in");

    private static string ReadString(IMemory m, uint address)
    {
        var s = new StringBuilder();
        for (byte b; (b = m.ReadU8(address++)) != 0;)
            s.Append((char)b);
        return s.ToString();
    }

    // printf's conversions: flags '-' and '0', a width and a precision, sizes h and l (every
    // argument is a word), then d i u x X c s %. The arguments are the words in A1, A2, A3 and then
    // on the stack, the fifth word of the call at SP+16 (MIPS varargs).
    private static string Format(CpuContext c, IMemory m)
    {
        var s = new StringBuilder();
        uint format = c.A0, arg = 1;
        uint Next() => arg++ switch { 1 => c.A1, 2 => c.A2, 3 => c.A3, var n => m.ReadU32(c.SP + 4 * n) };
        char Read() => (char)m.ReadU8(format++);
        int Number(ref char ch)
        {
            int n = 0;
            for (; ch >= '0' && ch <= '9'; ch = Read())
                n = n * 10 + ch - '0';
            return n;
        }
        for (char ch; (ch = Read()) != 0;)
        {
            if (ch != '%')
            {
                s.Append(ch);
                continue;
            }
            bool left = false, zero = false;
            for (ch = Read(); ch == '-' || ch == '0'; ch = Read())
            {
                left |= ch == '-';
                zero |= ch == '0';
            }
            int width = Number(ref ch), precision = -1;
            if (ch == '.')
            {
                ch = Read();
                precision = Number(ref ch);
            }
            while (ch == 'h' || ch == 'l')
                ch = Read();
            if (ch == 0)
                break;
            string body = ch switch
            {
                'd' or 'i' => ((int)Next()).ToString(),
                'u' => Next().ToString(),
                'x' => Next().ToString("x"),
                'X' => Next().ToString("X"),
                'c' => ((char)(byte)Next()).ToString(),
                's' => ReadString(m, Next()),
                _ => ch.ToString(),
            };
            // Numbers: the precision is the fewest digits, '0' pads the width after the sign.
            bool number = ch is 'd' or 'i' or 'u' or 'x' or 'X';
            string sign = number && body.StartsWith('-') ? "-" : "";
            body = body[sign.Length..];
            if (number && precision >= 0)
                body = body.PadLeft(precision, '0');
            else if (ch == 's' && precision >= 0 && body.Length > precision)
                body = body[..precision];
            else if (number && zero && !left)
                body = body.PadLeft(Math.Max(width - sign.Length, 0), '0');
            body = sign + body;
            s.Append(left ? body.PadRight(width) : body.PadLeft(width));
        }
        return s.ToString();
    }
}
