/*
 * Fills shared tables and state in an emulated address space from blocks whose addresses come from
 * fixed words, using a CpuContext register file and IMemory. Every method follows the same
 * register and stack discipline: arguments arrive in A0 to A3, results leave in V0, and RA and any
 * saved registers are spilled to a frame carved from SP and restored before return. Several
 * Dispatcher.Call targets are methods here. entry_800211FC drives entry_80020FF0 and
 * entry_800213C4. entry_80020FF0 picks entry_80021078 or entry_800210F8. entry_800213C4 feeds
 * entry_8002150C, entry_80021284, entry_80020FBC and entry_8002136C. A record count at 2148204544
 * minus 29324 is shared: entry_80020ECC and entry_800213C4 reset it, entry_8002150C raises it to
 * at most 64, and entry_800215C8 checks indices against it.
 */
namespace Recompiled {
    using System.Runtime.CompilerServices;
    using RecompOne.Runtime.Context;
    using RecompOne.Runtime.Memory;
    using RecompOne.Runtime.Dispatch;
    using RecompOne.Runtime.Interrupts;

    public static partial class GranTurismo2 {
        /// <summary>
        /// Clears the shared record count and the word beside it. It then calls routine 2147866836
        /// with two arguments: the second halfword of the current table entry and the caller's A0.
        /// Next it sends the caller's A0 through routine 2147990128, described by the four
        /// halfwords 704, 0, 64, 256 at SP+16, and finally calls 2147987248. S0 carries A0 across
        /// the calls, so it is spilled at SP+24 and restored with RA.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80020ECC(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0;
            c.A1 = c.S0;
            c.V0 = 2148204544u;
            c.V1 = 2147811328u;
            m.WriteU32((c.V0 - 29324u), 0u);
            c.V0 = 2147811328u;
            // The entry index lives at 2147811328+10720 and the 8-byte entries start at +10724.
            // Index 3, for example, gives base+24, and the halfword read at +2 is that entry's
            // second field.
            c.V0 = m.ReadU32(c.V0 + 10720u);
            c.V1 = c.V1 + 10724u;
            m.WriteU32(c.SP + 28u, c.RA);
            c.V0 = c.V0 << 3;
            c.V0 = c.V0 + c.V1;
            c.A0 = (uint)m.ReadU16(c.V0 + 2u);
            c.V0 = 2148204544u;
            m.WriteU32((c.V0 - 29320u), 0u);
            // RA is set before every Dispatcher.Call and clobbered by it, which is why the entry
            // value was saved at SP+28 and is reloaded at the end.
            c.RA = 2147618576u;
            Dispatcher.Call(c, m, 2147866836u);
            c.A0 = c.SP + 16u;
            c.A1 = c.S0;
            c.V0 = 704u;
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 64u;
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = 256u;
            c.A2 = 0u;
            m.WriteU16(c.SP + 18u, (ushort)0u);
            m.WriteU16(c.SP + 22u, (ushort)c.V0);
            c.RA = 2147618620u;
            Dispatcher.Call(c, m, 2147990128u);
            c.RA = 2147618628u;
            Dispatcher.Call(c, m, 2147987248u);
            c.RA = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Binary search over a table whose pointer is at 2147811328+10784. Its first word is the
        /// entry count n, followed by n 8-byte entries of key word then value word, which must be
        /// sorted ascending by key. A0 is the key sought; V0 returns the matching value word, or 0
        /// when nothing matches. A stored value of 0 therefore looks the same as a miss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80020F54(CpuContext c, IMemory m) {
            c.V0 = 2147811328u;
            c.T0 = m.ReadU32(c.V0 + 10784u);
            // Bounds are exclusive: low starts at -1 and high at n, and each probe is their signed
            // sum halved. With n = 5 the first probe is (-1+5)>>1 = 2. If key[2] is below A0, low
            // becomes 2; otherwise high becomes 2. The search ends unmatched once low+1 equals
            // high.
            c.A3 = 0xFFFFFFFFu;
            c.A2 = m.ReadU32(c.T0);
            c.T0 = c.T0 + 4u;
            c.V0 = c.A3 + c.A2;
            while (true) {
                c.A1 = (uint)((int)c.V0 >> 1);
                c.V0 = c.A1 << 3;
                c.V1 = c.T0 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                if (c.V0 != c.A0) {
                    // The comparison is unsigned, so keys of 2147483648 and above order after all
                    // smaller keys.
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                } else {
                    c.V0 = (uint)(c.V0 < c.A0 ? 1 : 0);
                    c.V0 = m.ReadU32(c.V1 + 4u);
                    return;
                }
                if (c.V0 != 0u) {
                    c.A3 = c.A1;
                } else {
                    c.A2 = c.A1;
                }
                c.V0 = c.A3 + 1u;
                if (c.V0 == c.A2) break;
                c.V0 = c.A3 + c.A2;
                Irq.Poll(c, m);
            }
            c.V0 = c.A3 + c.A2;
            c.V0 = 0u;
            return;
        }

        /// <summary>
        /// Forwards to entry_8002117C with four arguments: A0 fixed at 195, the caller's A0 as the
        /// offset index, the table pointer word from 2147811328+10788, and the caller's A1 as the
        /// destination. V0 is left as the byte size that call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80020FBC(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.V0 = c.A0;
            c.A3 = c.A1;
            c.V1 = 2147811328u;
            c.A0 = 195u;
            c.A2 = m.ReadU32(c.V1 + 10788u);
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = c.V0;
            c.RA = 2147618784u;
            Dispatcher.Call(c, m, 2147619196u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// A1 selects the loader. When A1 is zero, it calls entry_800210F8, which ignores A3, and
        /// returns 0. Otherwise it calls entry_80021078 with A1 as the destination and returns that
        /// call's byte size. Both paths pass three arguments: the first halfword of the current
        /// 8-byte entry, the caller's A0 as the offset index, and the word at 2147811328+10792 as
        /// the offset table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80020FF0(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A3 = c.A1;
            if (c.A3 == 0u) {
                c.T0 = c.A0;
                c.V0 = 2147811328u;
                c.V1 = 2147811328u;
                c.A2 = m.ReadU32(c.V0 + 10792u);
                c.V0 = 2147811328u;
                c.V0 = m.ReadU32(c.V0 + 10720u);
                c.V1 = c.V1 + 10724u;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.A0 = (uint)m.ReadU16(c.V0);
                c.A1 = c.T0;
                c.RA = 2147618916u;
                Dispatcher.Call(c, m, 2147619064u);
                c.V0 = 0u;
            } else {
                c.T0 = c.A0;
                c.V0 = 2147811328u;
                c.V1 = 2147811328u;
                c.A2 = m.ReadU32(c.V0 + 10792u);
                c.V0 = 2147811328u;
                c.V0 = m.ReadU32(c.V0 + 10720u);
                c.V1 = c.V1 + 10724u;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.V1;
                c.A0 = (uint)m.ReadU16(c.V0);
                c.A1 = c.T0;
                c.RA = 2147618864u;
                Dispatcher.Call(c, m, 2147618936u);
            }
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Copies one member of a packed set. A2 points at an offset table whose entries begin at
        /// A2+4, A1 picks an entry, A0 indexes halfwords at 2149449728+12016, and A3 is the
        /// destination. The size is entry[A1+1] minus entry[A1]. The source is entry[A1] rounded
        /// down to a multiple of 4, plus a base word found through the halfword and rounded down to
        /// 2048. Routine 2147866640 receives destination, source and size, and V0 returns the size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80021078(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.A2 = c.A2 + 4u;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + c.A2;
            c.V0 = 0xFFFFFFFCu;
            c.V1 = 2149449728u;
            c.A0 = c.A0 << 1;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A2 = m.ReadU32(c.A1);
            c.S0 = m.ReadU32(c.A1 + 4u);
            c.V1 = c.V1 + 13808u;
            c.S0 = c.S0 - c.A2;
            // The size is taken before this mask. Start 4102 and end 6000 give a size of 1898,
            // read from offset 4100 rather than 4102.
            c.A2 = c.A2 & c.V0;
            c.V0 = 2149449728u;
            c.V0 = c.V0 + 12016u;
            // A0 was doubled above, so it indexes halfwords. The halfword found is multiplied by 4
            // to select a word at 2149449728+13808+16.
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)m.ReadU16(c.A0);
            c.A0 = c.A3;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0 + 16u);
            c.V0 = 0xFFFFF800u;
            // 0xFFFFF800 clears the low 11 bits, so a base word of 5000 becomes 4096.
            c.A1 = c.A1 & c.V0;
            c.A1 = c.A2 + c.A1;
            c.A2 = c.S0;
            c.RA = 2147619044u;
            Dispatcher.Call(c, m, 2147866640u);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Reads only entry[A1] of the offset table at A2+4 and adds the same 2048-aligned base as
        /// entry_80021078. The sum is converted to 2048-byte units and passed to routine 2147995612
        /// with A0, A2 and A3 all zero. The halfword at 2149515264+1352 is then cleared, and
        /// routine 2147992812 is called with A0 = 9.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800210F8(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.A3 = c.A0 << 1;
            c.A0 = 0u;
            c.A1 = c.A1 << 2;
            c.A2 = c.A2 + c.A1;
            c.V0 = 0xFFFFFFFCu;
            c.V1 = 2149449728u;
            c.V1 = c.V1 + 13808u;
            m.WriteU32(c.SP + 16u, c.RA);
            c.A1 = m.ReadU32(c.A2 + 4u);
            c.A2 = c.A0;
            c.A1 = c.A1 & c.V0;
            c.V0 = 2149449728u;
            c.V0 = c.V0 + 12016u;
            c.A3 = c.A3 + c.V0;
            c.V0 = (uint)m.ReadU16(c.A3);
            c.A3 = c.A0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.V0 = m.ReadU32(c.V0 + 16u);
            c.V1 = 0xFFFFF800u;
            c.V0 = c.V0 & c.V1;
            c.A1 = c.A1 + c.V0;
            // The shift drops the low 11 bits, so offset 5000 on base 6144 gives 11144 >> 11 = 5,
            // and any partial unit is lost.
            c.A1 = c.A1 >> 11;
            c.RA = 2147619164u;
            Dispatcher.Call(c, m, 2147995612u);
            c.A0 = 9u;
            c.V0 = 2149515264u;
            m.WriteU16(c.V0 + 1352u, (ushort)0u);
            c.RA = 2147619180u;
            Dispatcher.Call(c, m, 2147992812u);
            c.RA = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Performs the same offset and base arithmetic as entry_80021078, but hands destination,
        /// source and size to routine 2147621224. V0 returns the size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002117C(CpuContext c, IMemory m) {
            c.SP = c.SP - 24u;
            c.A2 = c.A2 + 4u;
            c.A1 = c.A1 << 2;
            c.A1 = c.A1 + c.A2;
            c.V0 = 0xFFFFFFFCu;
            c.V1 = 2149449728u;
            c.A0 = c.A0 << 1;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.A2 = m.ReadU32(c.A1);
            c.S0 = m.ReadU32(c.A1 + 4u);
            c.V1 = c.V1 + 13808u;
            c.S0 = c.S0 - c.A2;
            c.A2 = c.A2 & c.V0;
            c.V0 = 2149449728u;
            c.V0 = c.V0 + 12016u;
            c.A0 = c.A0 + c.V0;
            c.V0 = (uint)m.ReadU16(c.A0);
            c.A0 = c.A3;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 + c.V1;
            c.A1 = m.ReadU32(c.V0 + 16u);
            c.V0 = 0xFFFFF800u;
            c.A1 = c.A1 & c.V0;
            c.A1 = c.A2 + c.A1;
            c.A2 = c.S0;
            c.RA = 2147619304u;
            Dispatcher.Call(c, m, 2147621224u);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
            return;
        }

        /// <summary>
        /// Runs entry_80020FF0 and entry_800213C4 for the value in A0, then repeats entry_80020FF0
        /// on its A1 = 0 path if the word at 2147811328+10804 changed. A negative A0 is first
        /// replaced by a halfword from a table whose pointer is at 2147811328+10780. The address is
        /// pointer + 2×A0 + 4 with wrap-around, so -1 reads pointer+2 and -2 reads pointer+0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800211FC(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 20u, c.S1);
            if ((int)c.S2 >= 0) {
                m.WriteU32(c.SP + 16u, c.S0);
            } else {
                m.WriteU32(c.SP + 16u, c.S0);
                c.V0 = 2147811328u;
                c.V1 = m.ReadU32(c.V0 + 10780u);
                c.V0 = c.S2 << 1;
                c.V0 = c.V0 + c.V1;
                c.S2 = (uint)m.ReadU16(c.V0 + 4u);
            }
            // S0 is set before this call and used after it, so it relies on the routine at
            // 2147987248 preserving S0.
            c.S0 = 2147811328u;
            c.RA = 2147619380u;
            Dispatcher.Call(c, m, 2147987248u);
            c.A1 = m.ReadU32(c.S0 + 10800u);
            c.A0 = c.S2;
            c.RA = 2147619392u;
            // The word at +10800 is passed as A1, so entry_80020FF0 takes its entry_80021078 path
            // whenever that word is nonzero. The same word then becomes A0 for entry_800213C4,
            // which reads its data from there.
            Dispatcher.Call(c, m, 2147618800u);
            c.A0 = m.ReadU32(c.S0 + 10800u);
            c.S0 = 2147811328u;
            // The old +10804 value is kept in S1 because entry_800213C4 overwrites that word at
            // its end. A differing value afterwards triggers the second entry_80020FF0 call with
            // A1 = 0.
            c.S1 = m.ReadU32(c.S0 + 10804u);
            c.RA = 2147619412u;
            Dispatcher.Call(c, m, 2147619780u);
            c.V0 = m.ReadU32(c.S0 + 10804u);
            if (c.S1 == c.V0) {
                c.A0 = c.S2;
            } else {
                c.A0 = c.S2;
                c.A1 = 0u;
                c.RA = 2147619436u;
                Dispatcher.Call(c, m, 2147618800u);
            }
            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Takes a block at A0 whose word at A0+4 holds a count n. The n+1 words from A0+4, the
        /// count included, go to routine 2148061152 with the word at 2147811328+10812 as its first
        /// argument. The data after that list is sent in two parts through routine 2147990128, each
        /// described by four halfwords at SP+16, followed by a call to 2147987248. V0 returns the
        /// address just past the word list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80021284(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 28u, c.S1);
            c.S1 = c.A0;
            c.V1 = c.S1;
            c.S1 = c.S1 + 4u;
            c.A1 = c.S1;
            c.V0 = 2147811328u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 32u, c.S2);
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = m.ReadU32(c.V1 + 4u);
            c.A0 = m.ReadU32(c.V0 + 10812u);
            c.S0 = c.S0 + 1u;
            c.S0 = c.S0 << 2;
            c.A2 = c.S0;
            c.RA = 2147619524u;
            Dispatcher.Call(c, m, 2148061152u);
            c.S2 = c.SP + 16u;
            c.A0 = c.S2;
            // S0 now points past the n+1 words; with n = 3 that is A0+4+16 = A0+20.
            c.S0 = c.S1 + c.S0;
            c.A1 = c.S0;
            c.A2 = 0u;
            c.V0 = 576u;
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 248u;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = 64u;
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = 8u;
            m.WriteU16(c.SP + 22u, (ushort)c.V0);
            c.RA = 2147619580u;
            Dispatcher.Call(c, m, 2147990128u);
            // The second part starts 1028 bytes later, skipping 1024 bytes and then a count word c
            // read from S0+1024.
            c.S1 = c.S0 + 1028u;
            c.V1 = m.ReadU32(c.S0 + 1024u);
            c.V0 = 640u;
            m.WriteU16(c.SP + 16u, (ushort)c.V0);
            c.V0 = 256u;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = 128u;
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            // The fourth halfword is c divided by 32, rounded up, times 8. For example, c = 70 is
            // two full groups with a remainder of 6, giving 24, while c = 64 gives exactly 16.
            c.V0 = c.V1 >> 5;
            c.V0 = c.V0 << 3;
            c.V1 = c.V1 & 31u;
            if (c.V1 == 0u) {
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
            } else {
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
                c.V0 = c.V0 + 8u;
                m.WriteU16(c.SP + 22u, (ushort)c.V0);
            }
            c.A0 = c.S2;
            c.A1 = c.S1;
            c.A2 = 0u;
            c.RA = 2147619656u;
            Dispatcher.Call(c, m, 2147990128u);
            c.RA = 2147619664u;
            Dispatcher.Call(c, m, 2147987248u);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 36u);
            c.S2 = m.ReadU32(c.SP + 32u);
            c.S1 = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Sends data at A0+8068 through routine 2147990128, described by the halfwords 0, 504,
        /// 512, 8 at SP+16, then calls 2147987248. V0 returns A0+8068.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002136C(CpuContext c, IMemory m) {
            c.SP = c.SP - 32u;
            c.V0 = 504u;
            m.WriteU16(c.SP + 18u, (ushort)c.V0);
            c.V0 = 512u;
            m.WriteU16(c.SP + 20u, (ushort)c.V0);
            c.V0 = 8u;
            m.WriteU32(c.SP + 24u, c.S0);
            c.S0 = c.A0 + 8068u;
            c.A0 = c.SP + 16u;
            c.A1 = c.S0;
            c.A2 = 0u;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU16(c.SP + 16u, (ushort)0u);
            m.WriteU16(c.SP + 22u, (ushort)c.V0);
            c.RA = 2147619752u;
            Dispatcher.Call(c, m, 2147990128u);
            c.RA = 2147619760u;
            Dispatcher.Call(c, m, 2147987248u);
            c.V0 = c.S0;
            c.RA = m.ReadU32(c.SP + 28u);
            c.S0 = m.ReadU32(c.SP + 24u);
            c.SP = c.SP + 32u;
            return;
        }

        /// <summary>
        /// Parses a block at A0. It holds a group count g at A0+4 and g groups, then a final group,
        /// two words for globals, and a value word v followed by data for entry_80021284. The
        /// shared record count is cleared first, and every group's records are appended through
        /// entry_8002150C. Once this returns, entry_800215C8 can index all records that fit under
        /// the limit of 64.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800213C4(CpuContext c, IMemory m) {
            c.SP = c.SP - 40u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            c.V0 = 2148204544u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.S1 + 4u;
            m.WriteU32(c.SP + 36u, c.RA);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            m.WriteU32((c.V0 - 29324u), 0u);
            c.S3 = m.ReadU32(c.S1 + 4u);
            c.S1 = c.S1 + 8u;
            c.S2 = 0u;
            while (true) {
                c.V0 = (uint)(c.S2 < c.S3 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.S2 = c.S2 + 1u;
                    break;
                }
                c.S2 = c.S2 + 1u;
                // Each group opens with two halfwords: h, a count of 12-byte items to skip, and r,
                // the record count. With h = 2 the skip is 4 + 2×12 = 28 bytes, leaving S1 on the
                // first 76-byte record.
                c.V1 = (uint)m.ReadU16(c.S1);
                c.S0 = (uint)m.ReadU16(c.S1 + 2u);
                c.V0 = c.V1 << 1;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 + 4u;
                c.S1 = c.S1 + c.V0;
                c.A0 = c.S1;
                c.S0 = c.S0 & 65535u;
                c.A1 = c.S0;
                c.RA = 2147619892u;
                Dispatcher.Call(c, m, 2147620108u);
                // S1 advances by r×76, computed as ((4r + r)×4 − r)×4; r = 2 gives 152.
                c.V0 = c.S0 << 2;
                c.V0 = c.V0 + c.S0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.S0;
                c.V0 = c.V0 << 2;
                c.S1 = c.S1 + c.V0;
                Irq.Poll(c, m);
            }
            c.A1 = c.S4;
            c.V0 = 2147811328u;
            c.A0 = m.ReadU32(c.V0 + 10816u);
            // A2 is the byte count of everything parsed so far from A0+4, group count included. It
            // goes to routine 2148061152 together with the word at 2147811328+10816.
            c.A2 = c.S1 - c.A1;
            c.RA = 2147619940u;
            Dispatcher.Call(c, m, 2148061152u);
            // The final group has no skip header, only a word count r before its records.
            c.S0 = m.ReadU32(c.S1);
            c.S1 = c.S1 + 4u;
            c.A0 = c.S1;
            c.A1 = c.S0;
            c.RA = 2147619960u;
            Dispatcher.Call(c, m, 2147620108u);
            c.V0 = c.S0 << 2;
            c.V0 = c.V0 + c.S0;
            c.V0 = c.V0 << 2;
            c.V0 = c.V0 - c.S0;
            c.V0 = c.V0 << 2;
            c.S1 = c.S1 + c.V0;
            // The two words after the final group are stored to 2148204544−29320 and
            // 2148204544−29328. The next word v is kept in S1, and entry_80021284 gets A0 pointing
            // one word past v.
            c.V1 = m.ReadU32(c.S1);
            c.S1 = c.S1 + 4u;
            c.V0 = 2148204544u;
            m.WriteU32(c.V0 - 29320u, c.V1);
            c.V1 = m.ReadU32(c.S1);
            c.S1 = c.S1 + 4u;
            c.A0 = c.S1 + 4u;
            c.V0 = 2148204544u;
            m.WriteU32(c.V0 - 29328u, c.V1);
            c.S1 = m.ReadU32(c.S1);
            c.S2 = 2147811328u;
            c.RA = 2147620032u;
            Dispatcher.Call(c, m, 2147619460u);
            c.V0 = m.ReadU32(c.S2 + 10804u);
            // entry_80020FBC and entry_8002136C, both keyed by the word at +10796, run only when v
            // differs from the word at +10804. On either path v is then stored to +10804, which is
            // how entry_800211FC detects the change.
            if (c.S1 == c.V0) {
                c.S0 = 2147811328u;
            } else {
                c.S0 = 2147811328u;
                c.A1 = m.ReadU32(c.S0 + 10796u);
                c.A0 = c.S1;
                c.RA = 2147620060u;
                Dispatcher.Call(c, m, 2147618748u);
                c.A0 = m.ReadU32(c.S0 + 10796u);
                c.RA = 2147620072u;
                Dispatcher.Call(c, m, 2147619692u);
            }
            c.RA = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            m.WriteU32(c.S2 + 10804u, c.S1);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 40u;
            return;
        }

        /// <summary>
        /// Appends A1 records of 76 bytes each, read contiguously from A0, to a table at
        /// 2149318656+12624. The table's used length is the count word at 2148204544−29324. Nothing
        /// happens when A1 ≤ 0, and copying stops once the count reaches 64, so any remaining
        /// records are dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8002150C(CpuContext c, IMemory m) {
            if ((int)c.A1 <= 0) {
                c.A3 = 2148204544u;
                return;
            }
            c.A3 = 2148204544u;
            c.V0 = 2149318656u;
            c.T0 = c.V0 + 12624u;
            while (true) {
                // The count is reread every pass and written back before the next check. With
                // count 63 and A1 = 3, one record is copied, 64 is stored, and the next pass
                // returns, dropping two records.
                c.V1 = m.ReadU32(c.A3 - 29324u);
                c.V0 = (uint)((int)c.V1 < 64 ? 1 : 0);
                if (c.V0 == 0u) {
                    c.V0 = c.V1 << 2;
                    return;
                }
                c.V0 = c.V1 << 2;
                c.V0 = c.V0 + c.V1;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.V1;
                c.V0 = c.V0 << 2;
                // The destination is base + count×76 by the same shift-and-subtract sequence;
                // count 2 gives base+152.
                c.A2 = c.V0 + c.T0;
                c.V1 = c.A0;
                c.V0 = c.A0 + 64u;
                // The inner loop copies the first 64 bytes in four 16-byte chunks, and the tail
                // below copies the remaining 12 to complete 76.
                while (true) {
                    c.T1 = m.ReadU32(c.V1);
                    c.T2 = m.ReadU32(c.V1 + 4u);
                    c.T3 = m.ReadU32(c.V1 + 8u);
                    c.T4 = m.ReadU32(c.V1 + 12u);
                    m.WriteU32(c.A2, c.T1);
                    m.WriteU32(c.A2 + 4u, c.T2);
                    m.WriteU32(c.A2 + 8u, c.T3);
                    m.WriteU32(c.A2 + 12u, c.T4);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0) break;
                    c.A2 = c.A2 + 16u;
                    Irq.Poll(c, m);
                }
                c.A2 = c.A2 + 16u;
                // A0 moves to the next source record here, while V1 still points at the current
                // record's last 12 bytes.
                c.A0 = c.A0 + 76u;
                c.V0 = m.ReadU32(c.A3 - 29324u);
                c.A1 = c.A1 - 1u;
                c.T1 = m.ReadU32(c.V1);
                c.T2 = m.ReadU32(c.V1 + 4u);
                c.T3 = m.ReadU32(c.V1 + 8u);
                m.WriteU32(c.A2, c.T1);
                m.WriteU32(c.A2 + 4u, c.T2);
                m.WriteU32(c.A2 + 8u, c.T3);
                c.V0 = c.V0 + 1u;
                if ((int)c.A1 <= 0) break;
                m.WriteU32((c.A3 - 29324u), c.V0);
                Irq.Poll(c, m);
            }
            m.WriteU32((c.A3 - 29324u), c.V0);
        }

        /// <summary>
        /// Copies a left-aligned partial word from A0+2 to A2+2, then stores A1 shifted left by 8
        /// bits the same way at A0+2. ReadWordLeft is given the incoming V0 along with the address,
        /// so the caller's V0 feeds the value written to A2+2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800215B0(CpuContext c, IMemory m) {
            c.V0 = m.ReadWordLeft(c.V0, c.A0 + 2u);
            m.WriteWordLeft(c.A2 + 2u, c.V0);
            c.A1 = c.A1 << 8;
            m.WriteWordLeft(c.A0 + 2u, c.A1);
            return;
        }

        /// <summary>
        /// Returns in V0 the address of record A0 in the 76-byte table at 2149318656+12624, or 0
        /// when A0 is not below the shared count under a signed compare. For example, index 3 with
        /// count 5 gives base+228.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_800215C8(CpuContext c, IMemory m) {
            c.V0 = 2148204544u;
            c.V0 = m.ReadU32(c.V0 - 29324u);
            c.V0 = (uint)((int)c.A0 < (int)c.V0 ? 1 : 0);
            if (c.V0 == 0u) {
                c.V0 = c.A0 << 2;
            } else {
                c.V0 = c.A0 << 2;
                c.V0 = c.V0 + c.A0;
                c.V0 = c.V0 << 2;
                c.V0 = c.V0 - c.A0;
                c.V0 = c.V0 << 2;
                c.V1 = 2149318656u;
                c.V1 = c.V1 + 12624u;
                c.V0 = c.V0 + c.V1;
                return;
            }
            c.V0 = 0u;
            return;
        }
    }
}
