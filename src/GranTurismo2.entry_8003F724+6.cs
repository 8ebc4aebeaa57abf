/*
 * Code here moves an 828-byte block between offset 1116 of a record and offset 6 of a second area,
 * and keeps a small control block in step with it: halfwords at 184, 186, 188 and 190 and a word
 * at 192. Each entry_ method works on guest registers and memory through c and m. Each saves the
 * callee-saved registers it uses in a stack frame on entry and reloads them before returning.
 * Working pointers come from the same few dispatched calls. entry_8003FB70 counts down the
 * halfword at offset 186 and, when it reads 1, dispatches to 2147743524, which equals 0x8003F724.
 * The three gt2_ovr1_ routines fill a block through one dispatched call with A1 = 0 and a fixed
 * length, then set a few fields.
 */
#nullable disable
namespace Recompiled
{
    public static partial class GranTurismo2
    {
        /// <summary>
        /// A0 is the record (kept in S2), A1 a halfword value (S5) and A2 a halfword threshold
        /// (S1). The three dispatched calls return S3 (copy source and status byte), S4 (halfwords
        /// and bytes read below) and S0 (control block). The method either defers by arming the
        /// control block and returning at once, or runs the full update.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003F724(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            // The 56-byte frame holds S0-S7 at offsets 16-44 and RA at 48. Both the deferring
            // return and the full update leave through L2, which reloads them.
            c.SP = c.SP - 56u;
            m.WriteU32(c.SP + 24u, c.S2);
            c.S2 = c.A0;
            m.WriteU32(c.SP + 36u, c.S5);
            c.S5 = c.A1;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A2;
            m.WriteU32(c.SP + 48u, c.RA);
            m.WriteU32(c.SP + 44u, c.S7);
            m.WriteU32(c.SP + 40u, c.S6);
            m.WriteU32(c.SP + 32u, c.S4);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147743580u;
            // RA is loaded before each dispatched call, and the value saved on entry is reloaded
            // at L2.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558240u);
            c.S3 = c.V0;
            c.RA = 2147743588u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558148u);
            c.S4 = c.V0;
            c.RA = 2147743596u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558084u);
            c.S0 = c.V0;
            // Signed flag at S0+186. A nonzero value makes the code take A1 from the halfword at
            // S0+188 instead of the argument, clear the flag and run the full update; the
            // deferring path below is what stores 2 there. A zero value leads to the threshold
            // test.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 186u);
            if (c.V0 != 0u)
            {
                c.V0 = c.S1 << 16;
            }
            else
            {
                c.V0 = c.S1 << 16;
                c.V0 = (uint)((int)c.V0 >> 16);
                c.V1 = (uint)(short)m.ReadU16(c.S4);
                c.A0 = (uint)m.ReadU16(c.S4);
                // Signed compare of the halfword at S4 with the sign-extended low 16 bits of A2.
                // Only a smaller value defers the update.
                c.V1 = (uint)((int)c.V1 < (int)c.V0 ? 1 : 0);
                if (c.V1 != 0u)
                {
                    c.V0 = c.S1 - 4096u;
                }
                else
                {
                    c.V0 = c.S1 - 4096u;
                    // Non-deferred case: S0+190 gets value - A2, e.g. 500 - 300 = 200, and the
                    // full update uses A1 as passed.
                    c.V0 = c.A0 - c.S1;
                    m.WriteU16(c.S0 + 190u, (ushort)c.V0);
                    goto L0;
                }
                // Deferred case: S0+190 gets value - A2 + 4096, truncated to 16 bits. For example,
                // value 100 and A2 300 give 3896. A1 is kept at S0+188 and the flag is set to 2,
                // then the method returns with no copy and no further call.
                c.V0 = c.A0 - c.V0;
                m.WriteU16(c.S0 + 190u, (ushort)c.V0);
                c.V0 = 2u;
                m.WriteU16(c.S0 + 188u, (ushort)c.S5);
                m.WriteU16(c.S0 + 186u, (ushort)c.V0);
                goto L2;
            }

            c.S5 = (uint)(short)m.ReadU16(c.S0 + 188u);
            m.WriteU16(c.S0 + 186u, (ushort)0);
        L0:
            c.A0 = c.S2;
            // The index halfword at S0+184 is zeroed before the dispatched call and read again
            // after each call, not assumed to still be 0.
            m.WriteU16(c.S0 + 184u, (ushort)0);
            // Bytes 1116-1118 of the record are saved here because the copy below overwrites them.
            // They are written back after the second dispatch to 2147741852, so they end up as
            // they were at this point.
            c.S1 = (uint)m.ReadU8(c.S2 + 1118u);
            c.S6 = (uint)m.ReadU8(c.S2 + 1116u);
            c.S7 = (uint)(sbyte)m.ReadU8(c.S2 + 1117u);
            c.A1 = c.S4 + 8u;
            c.RA = 2147743712u;
            // Dispatched with A0 = record and A1 = S4 + 8.
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147701148u);
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 184u);
            c.A1 = c.S2;
            // A0 = S0 + 92 * index. The steps give ((v*3)*8 - v)*4 = 92v, so index 1 selects
            // offset 92 and index 0 the start of S0. The callee also gets the record in A1.
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 2;
            c.A0 = c.S0 + c.A0;
            c.RA = 2147743748u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147741852u);
            // Copies 828 bytes from S3+6 to record+1116. Each pass moves 16 bytes until the source
            // reaches S3+822 (51 passes, 816 bytes), then L1 moves a 12-byte tail. The plain word
            // loop runs only if the low two bits of source OR destination are zero, i.e. both are
            // 4-byte aligned. Otherwise the left/right partial-word pairs are used, which cope
            // with any alignment.
            c.A0 = c.S2 + 1116u;
            c.V1 = c.S3 + 6u;
            c.V0 = c.V1 | c.A0;
            c.V0 = c.V0 & 3u;
            if (c.V0 == 0u)
            {
                c.V0 = c.S3 + 822u;
            }
            else
            {
                c.V0 = c.S3 + 822u;
                // Irq.Poll runs between passes but not after the last one.
                while (true)
                {
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                    c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                    m.WriteWordLeft(c.A0 + 3u, c.A3);
                    m.WriteWordRight(c.A0, c.A3);
                    m.WriteWordLeft(c.A0 + 7u, c.T0);
                    m.WriteWordRight(c.A0 + 4u, c.T0);
                    m.WriteWordLeft(c.A0 + 11u, c.T1);
                    m.WriteWordRight(c.A0 + 8u, c.T1);
                    m.WriteWordLeft(c.A0 + 15u, c.T2);
                    m.WriteWordRight(c.A0 + 12u, c.T2);
                    c.V1 = c.V1 + 16u;
                    if (c.V1 == c.V0)
                    {
                        break;
                    }

                    c.A0 = c.A0 + 16u;
                    RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                }

                // On break, A0 still points at the block just written; adding 16 gives the tail's
                // destination.
                c.A0 = c.A0 + 16u;
                goto L1;
            }

            while (true)
            {
                c.A3 = m.ReadU32(c.V1);
                c.T0 = m.ReadU32(c.V1 + 4u);
                c.T1 = m.ReadU32(c.V1 + 8u);
                c.T2 = m.ReadU32(c.V1 + 12u);
                m.WriteU32(c.A0, c.A3);
                m.WriteU32(c.A0 + 4u, c.T0);
                m.WriteU32(c.A0 + 8u, c.T1);
                m.WriteU32(c.A0 + 12u, c.T2);
                c.V1 = c.V1 + 16u;
                if (c.V1 == c.V0)
                {
                    break;
                }

                c.A0 = c.A0 + 16u;
                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
            }

            c.A0 = c.A0 + 16u;

        // The tail always uses the partial-word pairs, which give the same result on aligned
        // addresses.
        L1:
            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
            c.A3 = m.ReadWordRight(c.A3, c.V1);
            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
            m.WriteWordLeft(c.A0 + 3u, c.A3);
            m.WriteWordRight(c.A0, c.A3);
            m.WriteWordLeft(c.A0 + 7u, c.T0);
            m.WriteWordRight(c.A0 + 4u, c.T0);
            m.WriteWordLeft(c.A0 + 11u, c.T1);
            m.WriteWordRight(c.A0 + 8u, c.T1);
            // The index is read again, and the entry at the same 92-byte stride is passed to the
            // same target a second time.
            c.V0 = (uint)(short)m.ReadU16(c.S0 + 184u);
            c.A1 = c.S2;
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 2;
            c.A0 = c.S0 + c.A0;
            c.RA = 2147743984u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147741852u);
            c.V0 = 2u;
            m.WriteU8(c.S2 + 1118u, (byte)c.S1);
            m.WriteU8(c.S2 + 1116u, (byte)c.S6);
            m.WriteU8(c.S2 + 1117u, (byte)c.S7);
            // record+1544 receives S5, which is either the A1 argument or the halfword loaded from
            // S0+188 when the flag was set.
            m.WriteU16(c.S2 + 1544u, (ushort)c.S5);
            // The byte at S3, the copy source area, is set to 2 before the two dispatched calls
            // that follow.
            m.WriteU8(c.S3, (byte)c.V0);
            c.RA = 2147744012u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558576u);
            c.RA = 2147744020u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558632u);
            c.V0 = 2147745792u;
            // G is the global word at 2147745792 + 28516. The two halves OR-ed into A1 form
            // 0xAAAAAAAB. For any unsigned 32-bit G, the high word of G times that constant,
            // shifted right once, is G / 3. The next steps subtract 3 * (G / 3), leaving G mod 3.
            c.A0 = m.ReadU32(c.V0 + 28516u);
            c.A1 = 2863267840u;
            c.A1 = c.A1 | 43691u;
            ulong a = (ulong)c.A0 * (ulong)c.A1;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.A3 = c.HI;
            c.V1 = c.A3 >> 1;
            c.V0 = c.V1 << 1;
            c.V0 = c.V0 + c.V1;
            c.V1 = (uint)(sbyte)m.ReadU8(c.S4 + 3u);
            c.V0 = c.A0 - c.V0;
            c.V1 = c.V1 - c.V0;
            // S0+192 gets the signed byte at S4+3 minus (G mod 3). record+1920 gets (G + that -
            // unsigned byte at S4+2) / 3, using the same multiply. Example: G 10, byte3 5, byte2 2
            // give S0+192 = 4 and record+1920 = 12 / 3 = 4. The division is unsigned, so a sum
            // that wraps below zero gives a large quotient.
            m.WriteU32(c.S0 + 192u, c.V1);
            c.V0 = (uint)m.ReadU8(c.S4 + 2u);
            c.A0 = c.A0 + c.V1;
            c.A0 = c.A0 - c.V0;
            ulong b = (ulong)c.A0 * (ulong)c.A1;
            c.LO = (uint)b;
            c.HI = (uint)(b >> 32);
            c.A3 = c.HI;
            c.V0 = c.A3 >> 1;
            m.WriteU32(c.S2 + 1920u, c.V0);

        L2:
            c.RA = m.ReadU32(c.SP + 48u);
            c.S7 = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 56u;
        }

        /// <summary>
        /// A0 is the record (S4). Register roles differ from entry_8003F724: S6, S5 and S3 hold the
        /// results of the same three dispatched calls. The method clears halfwords 184-190 of the
        /// control block and runs the same save-bytes, dispatch and restore-bytes sequence, but
        /// with no 828-byte copy, passing both 92-byte entries to 2147741852. It then sets the
        /// global word and derived fields from record+1544. It sets bytes 0 and 1 at S6 to 2.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003F990(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 48u;
            m.WriteU32(c.SP + 32u, c.S4);
            c.S4 = c.A0;
            m.WriteU32(c.SP + 44u, c.RA);
            m.WriteU32(c.SP + 40u, c.S6);
            m.WriteU32(c.SP + 36u, c.S5);
            m.WriteU32(c.SP + 28u, c.S3);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 20u, c.S1);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147744188u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558240u);
            c.S6 = c.V0;
            c.RA = 2147744196u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558148u);
            c.S5 = c.V0;
            c.RA = 2147744204u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558084u);
            c.A0 = c.S4;
            c.S3 = c.V0;
            m.WriteU16(c.S3 + 186u, (ushort)0);
            m.WriteU16(c.S3 + 188u, (ushort)0);
            m.WriteU16(c.S3 + 190u, (ushort)0);
            m.WriteU16(c.S3 + 184u, (ushort)0);
            // The three record bytes are restored after both dispatches, so changes the callees
            // make to them do not survive.
            c.S0 = (uint)m.ReadU8(c.S4 + 1118u);
            c.S1 = (uint)m.ReadU8(c.S4 + 1116u);
            c.S2 = (uint)(sbyte)m.ReadU8(c.S4 + 1117u);
            c.A1 = c.S5 + 8u;
            c.RA = 2147744248u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147701148u);
            c.V0 = (uint)(short)m.ReadU16(c.S3 + 184u);
            c.A1 = c.S4;
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 2;
            c.A0 = c.S3 + c.A0;
            c.RA = 2147744284u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147741852u);
            c.A1 = c.S4;
            // The second entry index is 1 - index, so index 0 gives offsets 0 then 92 and index 1
            // gives 92 then 0.
            c.V1 = (uint)(short)m.ReadU16(c.S3 + 184u);
            c.V0 = 1u;
            c.V0 = c.V0 - c.V1;
            c.A0 = c.V0 << 1;
            c.A0 = c.A0 + c.V0;
            c.A0 = c.A0 << 3;
            c.A0 = c.A0 - c.V0;
            c.A0 = c.A0 << 2;
            c.A0 = c.S3 + c.A0;
            c.RA = 2147744328u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147741852u);
            c.V0 = 2u;
            m.WriteU8(c.S4 + 1118u, (byte)c.S0);
            m.WriteU8(c.S4 + 1116u, (byte)c.S1);
            m.WriteU8(c.S4 + 1117u, (byte)c.S2);
            m.WriteU8(c.S6, (byte)c.V0);
            c.RA = 2147744352u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558576u);
            // If the signed halfword at record+1544 is zero, the global word, S3+192 and
            // record+1920 are all set to 0.
            c.V0 = (uint)(short)m.ReadU16(c.S4 + 1544u);
            if (c.V0 != 0u)
            {
                c.A1 = 131072u;
            }
            else
            {
                c.A1 = 131072u;
                c.V0 = 2147745792u;
                m.WriteU32(c.V0 + 28516u, 0u);
                m.WriteU32(c.S3 + 192u, 0u);
                m.WriteU32(c.S4 + 1920u, 0u);
                goto L0;
            }

            // 131072 | 48928 is 180000, a multiple of 3, so this path applies no mod-3 correction.
            // S3+192 gets the signed byte at S5+3 unchanged, and record+1920 gets (180000 + byte3
            // - byte2) / 3. For example, byte3 5 and byte2 2 give 60001.
            c.A1 = c.A1 | 48928u;
            c.V0 = 2147745792u;
            m.WriteU32(c.V0 + 28516u, c.A1);
            c.V0 = (uint)(sbyte)m.ReadU8(c.S5 + 3u);
            c.A0 = 2863267840u;
            c.A0 = c.A0 | 43691u;
            m.WriteU32(c.S3 + 192u, c.V0);
            c.V1 = (uint)m.ReadU8(c.S5 + 2u);
            c.V0 = c.V0 + c.A1;
            c.V0 = c.V0 - c.V1;
            ulong a = (ulong)c.V0 * (ulong)c.A0;
            c.LO = (uint)a;
            c.HI = (uint)(a >> 32);
            c.A2 = c.HI;
            c.V0 = c.A2 >> 1;
            m.WriteU32(c.S4 + 1920u, c.V0);
        L0:
            c.V0 = 2u;
            m.WriteU8(c.S6 + 1u, (byte)c.V0);
            c.RA = m.ReadU32(c.SP + 44u);
            c.S6 = m.ReadU32(c.SP + 40u);
            c.S5 = m.ReadU32(c.SP + 36u);
            c.S4 = m.ReadU32(c.SP + 32u);
            c.S3 = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 48u;
        }

        /// <summary>
        /// Returns a code in V0 read from the area returned by 2147558240. It returns 2 if that
        /// area's byte +1 is 0, and 1 if its unsigned halfword at +0 is 515. Otherwise the result
        /// comes from further calls. Outside the dispatched calls, it writes only its own stack
        /// frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003FAEC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 20u, c.RA);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147744508u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558240u);
            c.V1 = c.V0;
            c.V0 = (uint)m.ReadU8(c.V1 + 1u);
            if (c.V0 != 0u)
            {
                c.V0 = 515u;
            }
            else
            {
                // The earlier V0 = 515 is replaced, so this exit returns 2.
                c.V0 = 515u;
                c.V0 = 2u;
                goto L0;
            }

            // The halfword at +0 overlaps byte +1, which has already been found nonzero.
            c.V1 = (uint)m.ReadU16(c.V1);
            if (c.V1 != c.V0)
            {
                c.V0 = 2148204544u;
            }
            else
            {
                c.V0 = 2148204544u;
                c.V0 = 1u;
                goto L0;
            }

            // A0 is the byte at 2148204544 - 3536 for the dispatched call. Bit 32 of the halfword
            // at offset 8 of its result is then tested. When the bit is set, S0 is still 0 and V0
            // = 0.
            c.A0 = (uint)m.ReadU8(c.V0 - 3536u);
            c.S0 = 0u;
            c.RA = 2147744572u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147880596u);
            c.V0 = (uint)m.ReadU16(c.V0 + 8u);
            c.V0 = c.V0 & 32u;
            if (c.V0 != 0u)
            {
                c.V0 = c.S0 << 1;
            }
            else
            {
                c.V0 = c.S0 << 1;
                c.RA = 2147744600u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558700u);
                // When the bit is clear, 2147558700 is dispatched. Any nonzero unsigned result
                // gives S0 = 1 and V0 = 2; zero gives V0 = 0.
                c.S0 = (uint)(0u < c.V0 ? 1 : 0);
                c.V0 = c.S0 << 1;
            }

        L0:
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// A0 is the record (S1). The record's 828 bytes at 1116 are copied to offset 6 of one of
        /// two areas, chosen by the record byte at 1118. When that byte is 2, the target is the
        /// area from 2147558240 (S0), but only if its byte +1 is 1. When it is 0, the countdown at
        /// offset 186 of the control block is stepped, then the target is the area from 2147558252
        /// (S2), but only if its byte 0 and halfword +2 are both 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void entry_8003FB70(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 32u;
            m.WriteU32(c.SP + 20u, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 28u, c.RA);
            m.WriteU32(c.SP + 24u, c.S2);
            m.WriteU32(c.SP + 16u, c.S0);
            c.RA = 2147744652u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558252u);
            c.S2 = c.V0;
            c.RA = 2147744660u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558240u);
            c.S0 = c.V0;
            c.RA = 2147744668u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147558084u);
            c.A2 = c.V0;
            c.V0 = 2148204544u;
            c.V0 = c.V0 - 27392u;
            // A0 = 2148204544 - 27392 + 392. It serves only as the base for the dispatch at 529,
            // after 2924 is added.
            c.A0 = c.V0 + 392u;
            c.V1 = (uint)m.ReadU8(c.S1 + 1118u);
            c.V0 = 2u;
            if (c.V1 != c.V0)
            {
                c.V0 = 1u;
            }
            else
            {
                c.V0 = 1u;
                c.V1 = (uint)m.ReadU8(c.S0 + 1u);
                if (c.V1 != c.V0)
                {
                    c.A1 = c.S0 + 6u;
                }
                else
                {
                    c.A1 = c.S0 + 6u;
                    // Copies from record+1116 to S0+6, stopping the 16-byte passes when the source
                    // reaches record+1932 (816 bytes), then a 12-byte tail, 828 in all. The
                    // aligned/unaligned choice is the same as in entry_8003F724.
                    c.V1 = c.S1 + 1116u;
                    c.V0 = c.V1 | c.A1;
                    c.V0 = c.V0 & 3u;
                    if (c.V0 == 0u)
                    {
                        c.V0 = c.S1 + 1932u;
                    }
                    else
                    {
                        c.V0 = c.S1 + 1932u;
                        while (true)
                        {
                            c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                            c.A3 = m.ReadWordRight(c.A3, c.V1);
                            c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                            c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                            c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                            c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                            c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                            c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                            m.WriteWordLeft(c.A1 + 3u, c.A3);
                            m.WriteWordRight(c.A1, c.A3);
                            m.WriteWordLeft(c.A1 + 7u, c.T0);
                            m.WriteWordRight(c.A1 + 4u, c.T0);
                            m.WriteWordLeft(c.A1 + 11u, c.T1);
                            m.WriteWordRight(c.A1 + 8u, c.T1);
                            m.WriteWordLeft(c.A1 + 15u, c.T2);
                            m.WriteWordRight(c.A1 + 12u, c.T2);
                            c.V1 = c.V1 + 16u;
                            if (c.V1 == c.V0)
                            {
                                break;
                            }

                            c.A1 = c.A1 + 16u;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }

                        c.A1 = c.A1 + 16u;
                        // V0 = 2 is written to S0+1 after the tail. A later call finds 2 rather
                        // than 1 and does not copy again until that byte is set back to 1.
                        c.V0 = 2u;
                        goto L1;
                    }

                    while (true)
                    {
                        c.A3 = m.ReadU32(c.V1);
                        c.T0 = m.ReadU32(c.V1 + 4u);
                        c.T1 = m.ReadU32(c.V1 + 8u);
                        c.T2 = m.ReadU32(c.V1 + 12u);
                        m.WriteU32(c.A1, c.A3);
                        m.WriteU32(c.A1 + 4u, c.T0);
                        m.WriteU32(c.A1 + 8u, c.T1);
                        m.WriteU32(c.A1 + 12u, c.T2);
                        c.V1 = c.V1 + 16u;
                        if (c.V1 == c.V0)
                        {
                            break;
                        }

                        c.A1 = c.A1 + 16u;
                        RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                    }

                    c.A1 = c.A1 + 16u;
                    c.V0 = 2u;

                L1:
                    c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                    c.A3 = m.ReadWordRight(c.A3, c.V1);
                    c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                    c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                    c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                    c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                    m.WriteWordLeft(c.A1 + 3u, c.A3);
                    m.WriteWordRight(c.A1, c.A3);
                    m.WriteWordLeft(c.A1 + 7u, c.T0);
                    m.WriteWordRight(c.A1 + 4u, c.T0);
                    m.WriteWordLeft(c.A1 + 11u, c.T1);
                    m.WriteWordRight(c.A1 + 8u, c.T1);
                    m.WriteU8(c.S0 + 1u, (byte)c.V0);
                }
            }

            c.V0 = (uint)m.ReadU8(c.S1 + 1118u);
            if (c.V0 == 0u)
            {
                // Countdown on the signed halfword at control+186. At 0 it is left alone. At 1 the
                // code dispatches to 2147743524 with A0 = base + 2924 and A1 = A2 = 0, without
                // writing the halfword. Any other value is decremented: 3 becomes 2, then 1, and
                // the next call dispatches. -1 becomes -2.
                c.A1 = (uint)(short)m.ReadU16(c.A2 + 186u);
                c.V1 = (uint)m.ReadU16(c.A2 + 186u);
                if (c.A1 == 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    if (c.A1 != c.V0)
                    {
                        c.V0 = c.V1 - 1u;
                    }
                    else
                    {
                        c.V0 = c.V1 - 1u;
                        c.A0 = c.A0 + 2924u;
                        c.A1 = 0u;
                        c.A2 = c.A1;
                        c.RA = 2147744976u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147743524u);
                        goto L1;
                    }

                    m.WriteU16(c.A2 + 186u, (ushort)c.V0);
                }

            L1:
                c.V1 = (uint)m.ReadU8(c.S2);
                c.V0 = 1u;
                if (c.V1 == c.V0)
                {
                    // V1 still holds 1 here, so the halfword at S2+2 must equal 1 for the copy to
                    // run.
                    c.V0 = (uint)m.ReadU16(c.S2 + 2u);
                    if (c.V0 != c.V1)
                    {
                        c.A1 = c.S2 + 6u;
                    }
                    else
                    {
                        // Same 828-byte copy from record+1116, this time to S2+6. Afterwards S2+1
                        // is set to 2, which stops repeat copies while byte 0 stays 1.
                        c.A1 = c.S2 + 6u;
                        c.V1 = c.S1 + 1116u;
                        c.V0 = c.V1 | c.A1;
                        c.V0 = c.V0 & 3u;
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S1 + 1932u;
                        }
                        else
                        {
                            c.A0 = c.S1 + 1932u;
                            while (true)
                            {
                                c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                                c.A3 = m.ReadWordRight(c.A3, c.V1);
                                c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                                c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                                c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                                c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                                c.T2 = m.ReadWordLeft(c.T2, c.V1 + 15u);
                                c.T2 = m.ReadWordRight(c.T2, c.V1 + 12u);
                                m.WriteWordLeft(c.A1 + 3u, c.A3);
                                m.WriteWordRight(c.A1, c.A3);
                                m.WriteWordLeft(c.A1 + 7u, c.T0);
                                m.WriteWordRight(c.A1 + 4u, c.T0);
                                m.WriteWordLeft(c.A1 + 11u, c.T1);
                                m.WriteWordRight(c.A1 + 8u, c.T1);
                                m.WriteWordLeft(c.A1 + 15u, c.T2);
                                m.WriteWordRight(c.A1 + 12u, c.T2);
                                c.V1 = c.V1 + 16u;
                                if (c.V1 == c.A0)
                                {
                                    break;
                                }

                                c.A1 = c.A1 + 16u;
                                RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                            }

                            c.A1 = c.A1 + 16u;
                            c.V0 = 2u;
                            goto L2;
                        }

                        while (true)
                        {
                            c.A3 = m.ReadU32(c.V1);
                            c.T0 = m.ReadU32(c.V1 + 4u);
                            c.T1 = m.ReadU32(c.V1 + 8u);
                            c.T2 = m.ReadU32(c.V1 + 12u);
                            m.WriteU32(c.A1, c.A3);
                            m.WriteU32(c.A1 + 4u, c.T0);
                            m.WriteU32(c.A1 + 8u, c.T1);
                            m.WriteU32(c.A1 + 12u, c.T2);
                            c.V1 = c.V1 + 16u;
                            if (c.V1 == c.A0)
                            {
                                break;
                            }

                            c.A1 = c.A1 + 16u;
                            RecompOne.Runtime.Interrupts.Irq.Poll(c, m);
                        }

                        c.A1 = c.A1 + 16u;
                        c.V0 = 2u;

                    L2:
                        c.A3 = m.ReadWordLeft(c.A3, c.V1 + 3u);
                        c.A3 = m.ReadWordRight(c.A3, c.V1);
                        c.T0 = m.ReadWordLeft(c.T0, c.V1 + 7u);
                        c.T0 = m.ReadWordRight(c.T0, c.V1 + 4u);
                        c.T1 = m.ReadWordLeft(c.T1, c.V1 + 11u);
                        c.T1 = m.ReadWordRight(c.T1, c.V1 + 8u);
                        m.WriteWordLeft(c.A1 + 3u, c.A3);
                        m.WriteWordRight(c.A1, c.A3);
                        m.WriteWordLeft(c.A1 + 7u, c.T0);
                        m.WriteWordRight(c.A1 + 4u, c.T0);
                        m.WriteWordLeft(c.A1 + 11u, c.T1);
                        m.WriteWordRight(c.A1 + 8u, c.T1);
                        m.WriteU8(c.S2 + 1u, (byte)c.V0);
                    }
                }
            }

            c.RA = m.ReadU32(c.SP + 28u);
            c.S2 = m.ReadU32(c.SP + 24u);
            c.S1 = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 32u;
        }

        /// <summary>
        /// Dispatches to 2148060720 with A0 unchanged, A1 = 0 and A2 = 834, then zeroes bytes 0 and
        /// 1 of the block. 834 is 6 + 828, the end of the span that entry_8003FB70's copies write
        /// from offset 6.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_memset_u8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 834u;
            c.RA = 2147745276u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            m.WriteU8(c.S0, (byte)0);
            m.WriteU8(c.S0 + 1u, (byte)0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// The same dispatched call with length 224, then the word 359989248 | 10751 is stored at
        /// offset 4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_memset_u32(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 224u;
            c.RA = 2147745328u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.V0 = 359989248u;
            c.V0 = c.V0 | 10751u;
            m.WriteU32(c.S0 + 4u, c.V0);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }

        /// <summary>
        /// The same dispatched call with length 184, which covers two 92-byte entries as indexed
        /// through offset 184 in entry_8003F724 and entry_8003F990. The fields after those entries
        /// are then set: index at 184 and flag at 186 to 0, halfword at 190 to 2048 and word at 192
        /// to 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void gt2_ovr1_memset_u16(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
        {
            c.SP = c.SP - 24u;
            m.WriteU32(c.SP + 16u, c.S0);
            c.S0 = c.A0;
            c.A1 = 0u;
            m.WriteU32(c.SP + 20u, c.RA);
            c.A2 = 184u;
            c.RA = 2147745384u;
            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148060720u);
            c.V0 = 2048u;
            m.WriteU16(c.S0 + 184u, (ushort)0);
            m.WriteU16(c.S0 + 190u, (ushort)c.V0);
            m.WriteU16(c.S0 + 186u, (ushort)0);
            m.WriteU32(c.S0 + 192u, 0u);
            c.RA = m.ReadU32(c.SP + 20u);
            c.S0 = m.ReadU32(c.SP + 16u);
            c.SP = c.SP + 24u;
        }
    }
}
