using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
using System.Runtime.CompilerServices;

namespace Recompiled
{
    /// <summary>
    /// Holds the block-decoding routine at 0x80084C2C, which works directly on the emulated
    /// register file and memory.
    /// </summary>
    public static partial class GranTurismo2
    {
        /// <summary>
        /// Decodes the header and body of one block whose type is in S6 (0 stored, 1 fixed codes, 2
        /// dynamic codes). It then either jumps to 0x80084B5C or restores the saved registers and
        /// releases its 2664-byte frame. Register roles throughout: S0 is the state block, S3 the
        /// bit buffer read from its low end, S1 the bit count, S4/S5 the input cursor and end, and
        /// S7/FP the output cursor and limit. Stack layout: SP+16..SP+32 carry arguments five to
        /// nine of 0x80083E00. SP+40 holds the dynamic length array. SP+1304 and SP+2456 hold the
        /// fixed literal/length and distance length arrays. SP+2580..SP+2604 are scalars,
        /// SP+2608..SP+2620 spill slots, and SP+2624..SP+2660 the saved registers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_80084C2C(CpuContext c, IMemory m)
        {
            // Set by the fixed and dynamic paths once the arguments for their last table build are
            // staged, so both share the build-and-decode tail. Stored blocks and other type values
            // leave it false.
            bool decodeCodes = false;
            // Tops up the buffer with the next halfword, placed above the S1 bits already held.
            // From here on every refill keeps S3 holding S1 + 16 valid bits, so any field of up to
            // 16 bits can be taken before the count is checked.
            c.V0 = m.ReadU16(c.S4); // LHU V0, 0(S4)
            c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
            // The shift amount is masked to 5 bits, as the MIPS variable shift uses only those.
            c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
            c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
            // A nonzero word at S0+0 is a hook called between steps; zero skips it. The cached
            // registers are flushed to the state before the call and reloaded after, so the hook
            // and this code agree on cursors and bit buffer.
            c.V0 = m.ReadU32(c.S0); // LW      V0, 0(S0)
            if (c.V0 == 0)
            {
                // The type is copied into S2 before the hook runs, so an S6 reloaded by the hook
                // does not change which path is taken.
                c.S2 = c.S6; // ADDU    S2, S6, R0
            }
            else
            {
                c.S2 = c.S6; // ADDU    S2, S6, R0
                c.A0 = c.S0; // ADDU    A0, S0, R0
                // State layout used at every call site: +12 input cursor, +16 input end, +20 bit
                // buffer, +24 bit count, +36 output cursor, +40 output limit, +72 S6.
                m.WriteU32(c.A0 + 12, c.S4); // SW      S4, 0xC(A0)
                m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                // RA gets the address a JALR here would link.
                c.RA = 0x80084C70; // LUI     RA, 0x8008
                Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                // The callee returns the state pointer in V0. S0 and every cached field are taken
                // from it, so any cursor, end or buffer the callee changed is picked up here.
                c.S0 = c.V0; // ADDU    S0, V0, R0
                c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
            }
            // Type 2, dynamic codes. The header fields are 5, 5 and 4 bits wide and are taken from
            // the low end of the buffer.
            c.V0 = 0x2; // ADDIU   V0, R0, 0x2
            if (c.S2 == c.V0) // BEQ     S2, V0,
            {
                // First 5-bit field; adding 257 below gives the literal/length count.
                c.S6 = c.S3 & 31; // ANDI    S6, S3, 0x1F
                c.S1 = c.S1 - ((uint)(0x5)); // ADDI    S1, S1, -0x5
                // S1 is compared as signed because it goes negative once fewer than 16 bits remain
                // in S3.
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 5; // SRL     S3, S3, 0x5
                }
                else
                {
                    c.S3 = c.S3 >> 5; // SRL     S3, S3, 0x5
                    // Input is exhausted only when S4 reaches S5; the refill hook at S0+4 is then
                    // called before the halfword is read.
                    if (c.S4 != c.S5)
                    {
                        // Example: S1 = 3 means 19 bits are held. Taking 5 bits makes S1 = -2 with
                        // 14 bits left. Adding 16 gives 14, the new halfword goes in at bit 14,
                        // and 30 = 14 + 16 bits are held.
                        c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                    }
                    else
                    {
                        c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                        c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                        c.A0 = c.S0; // ADDU    A0, S0, R0
                        // S4 equals S5 here, so S5 is stored as both cursor and end.
                        m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                        m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                        m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                        m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                        m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                        m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                        m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                        c.RA = 0x80084CDC; // LUI     RA, 0x8008
                        Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                        c.S0 = c.V0; // ADDU    S0, V0, R0
                        c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                        c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                        c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                        c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                        c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                        c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                        c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                    }
                    // The next halfword lands at bit S1, directly above the bits still held.
                    c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                    c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                    c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                    c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                }
                // Example: field 0 gives 257 and field 31 gives 288. SP+2600 keeps it for the
                // count and for the distance-array offset.
                c.S6 = c.S6 + ((uint)(257)); // ADDIU   S6, S6, 0x101
                m.WriteU32(c.SP + 2600, c.S6); // SW      S6, 0xA28(SP)
                c.S6 = c.S3 & 31; // ANDI    S6, S3, 0x1F
                c.S1 = c.S1 - ((uint)(0x5)); // ADDI    S1, S1, -0x5
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 5; // SRL     S3, S3, 0x5
                }
                else
                {
                    c.S3 = c.S3 >> 5; // SRL     S3, S3, 0x5
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                    }
                    else
                    {
                        c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                        c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                        c.A0 = c.S0; // ADDU    A0, S0, R0
                        m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                        m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                        m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                        m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                        m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                        m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                        m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                        c.RA = 0x80084D54; // LUI     RA, 0x8008
                        Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                        c.S0 = c.V0; // ADDU    S0, V0, R0
                        c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                        c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                        c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                        c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                        c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                        c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                        c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                    }
                    c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                    c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                    c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                    c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                }
                // Second field plus 1, giving 1..32, kept at SP+2596.
                c.S6 = c.S6 + ((uint)(1)); // ADDIU   S6, S6, 0x1
                m.WriteU32(c.SP + 2596, c.S6); // SW      S6, 0xA24(SP)
                // Third field. A1 = field + 4 below gives 4..19 code-length entries to read.
                c.S6 = c.S3 & 15; // ANDI    S6, S3, 0xF
                c.S1 = c.S1 - ((uint)(0x4)); // ADDI    S1, S1, -0x4
                if ((int)c.S1 >= 0)
                {
                    c.S3 = c.S3 >> 4; // SRL     S3, S3, 0x4
                }
                else
                {
                    c.S3 = c.S3 >> 4; // SRL     S3, S3, 0x4
                    if (c.S4 != c.S5)
                    {
                        c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                    }
                    else
                    {
                        c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                        c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                        c.A0 = c.S0; // ADDU    A0, S0, R0
                        m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                        m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                        m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                        m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                        m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                        m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                        m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                        c.RA = 0x80084DCC; // LUI     RA, 0x8008
                        Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                        c.S0 = c.V0; // ADDU    S0, V0, R0
                        c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                        c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                        c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                        c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                        c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                        c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                        c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                    }
                    c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                    c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                    c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                    c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                }
                c.S2 = 0; // ADDU    S2, R0, R0
                // S0+52 is set from S0+44 before the first table build of each code set. It is set
                // again before the literal/length build, but not before the distance build.
                c.V0 = m.ReadU32(c.S0 + 44); // LW      V0, 0x2C(S0)
                c.A1 = c.S6 + ((uint)(4)); // ADDIU   A1, S6, 0x4
                if ((int)c.A1 <= 0) // BLEZ    A1,
                {
                    m.WriteU32(c.S0 + 52, c.V0); // SW      V0, 0x34(S0)
                }
                else
                {
                    m.WriteU32(c.S0 + 52, c.V0); // SW      V0, 0x34(S0)
                    // Reads A1 code lengths of 3 bits each. Entry S2 lands in the array at the
                    // pointer kept in SP+2604, at 4 times byte S2 of the table at 0x800A70B8. Only
                    // indices 0..18 of that table are read.
                    while (true)
                    {
                        c.S6 = c.S3 & 7; // ANDI    S6, S3, 0x7
                        c.S1 = c.S1 - ((uint)(0x3)); // ADDI    S1, S1, -0x3
                        c.T1 = 0x800A0000; // LUI     T1, 0x800A
                        c.T1 = c.T1 + ((uint)(28856)); // ADDIU   T1, T1, 0x70B8
                        c.V0 = c.S2 + c.T1; // ADDU    V0, S2, T1
                        c.S3 = c.S3 >> 3; // SRL     S3, S3, 0x3
                        c.V0 = m.ReadU8(c.V0); // LBU     V0, 0(V0)
                        c.T0 = m.ReadU32(c.SP + 2604); // LW      T0, 0xA2C(SP)
                        c.V0 = c.V0 << 2; // SLL     V0, V0, 2
                        if ((int)c.S1 >= 0)
                        {
                            // V1 is computed before a possible refill, so it has to survive the
                            // hook call below.
                            c.V1 = c.T0 + c.V0; // ADDU    V1, T0, V0
                        }
                        else
                        {
                            c.V1 = c.T0 + c.V0; // ADDU    V1, T0, V0
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                            }
                            else
                            {
                                c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                                c.A0 = c.S0; // ADDU    A0, S0, R0
                                m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                                m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                                m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                // V1 and A1 are caller-saved under the MIPS convention and live
                                // across the call, so they are parked at SP+2608 and SP+2612.
                                m.WriteU32(c.SP + 2608, c.V1); // SW      V1, 0xA30(SP)
                                m.WriteU32(c.SP + 2612, c.A1); // SW      A1, 0xA34(SP)
                                c.RA = 0x80084E74; // LUI     RA, 0x8008
                                Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                c.S0 = c.V0; // ADDU    S0, V0, R0
                                c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                                c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                                c.A1 = m.ReadU32(c.SP + 2612); // LW      A1, 0xA34(SP)
                                c.V1 = m.ReadU32(c.SP + 2608); // LW      V1, 0xA30(SP)
                            }
                            c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                            c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                            c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                            c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                        }
                        // The store trails the count test, so the last entry is written after the
                        // break. Exactly A1 entries are stored; for example, A1 = 4 fills the
                        // slots for indices 0..3.
                        c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                        c.V0 = (uint)((int)c.S2 < (int)c.A1 ? 1 : 0); // SLT     V0, S2, A1
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        m.WriteU32(c.V1, c.S6); // SW      S6, 0x0(V1)
                        // Pending emulated interrupts get a chance to run once per pass of each
                        // loop.
                        Irq.Poll(c, m);
                    }
                    m.WriteU32(c.V1, c.S6); // SW      S6, 0x0(V1)
                }
                // The remaining indices up to 18 get length 0 through the same byte table. With A1
                // = 4, 15 entries are cleared; with 19, none are.
                c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0); // SLTI    V0, S2, 0x13
                while (c.V0 != 0)
                {
                    c.T1 = 0x800A0000; // LUI     T1, 0x800A
                    Irq.Poll(c, m);
                    c.T1 = c.T1 + ((uint)(28856)); // ADDIU   T1, T1, 0x70B8
                    c.V0 = c.S2 + c.T1; // ADDU    V0, S2, T1
                    c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                    c.V0 = m.ReadU8(c.V0); // LBU     V0, 0(V0)
                    c.T0 = m.ReadU32(c.SP + 2604); // LW      T0, 0xA2C(SP)
                    c.V0 = c.V0 << 2; // SLL     V0, V0, 2
                    c.V0 = c.T0 + c.V0; // ADDU    V0, T0, V0
                    m.WriteU32(c.V0, 0); // SW      R0, 0x0(V0)
                    c.V0 = (uint)((int)c.S2 < 19 ? 1 : 0); // SLTI    V0,S2,0x13
                }
                c.T1 = 0x800A0000; // LUI     T1, 0x800A
                // Builds the code-length table from 19 lengths at SP+40, with A3 = 19, both
                // address arguments at SP+16 and SP+20 zero, result slots S0+56 and S0+64, and
                // width 7. The loop below takes its table from S0+56 and its width from S0+64.
                c.A0 = c.S0; // ADDU    A0, S0, R0
                c.A1 = c.SP + 40; // ADDIU   A1, SP, 0x28
                c.A2 = 19; // ADDIU   A2, R0, 0x13
                c.A3 = c.A2; // ADDU    A3, A2, R0
                c.V0 = c.S0 + 56; // ADDIU   V0, S0, 0x38
                m.WriteU32(c.SP + 24, c.V0); // SW      V0, 0x18(SP)
                c.V0 = c.S0 + 64; // ADDIU   V0, S0, 0x40
                m.WriteU32(c.SP + 28, c.V0); // SW      V0, 0x1C(SP)
                c.V0 = 7; // ADDIU   V0, R0, 0x7
                m.WriteU32(c.SP + 16, 0); // SW      R0, 0x10(SP)
                m.WriteU32(c.SP + 20, 0); // SW      R0, 0x14(SP)
                m.WriteU32(c.SP + 32, c.V0); // SW      V0, 0x20(SP)
                c.RA = 0x80084F24; // LUI     RA, 0x8008
                Dispatcher.Call(c, m, 0x80083E00); // JAL     0x80083E00
                c.V0 = m.ReadU32(c.S0); // LW      V0, 0x0(S0)
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                }
                else
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                    m.WriteU32(c.A0 + 12, c.S4); // SW      S4, 0xC(A0)
                    m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                    m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                    m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                    m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                    m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                    m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                    c.RA = 0x80084F54; // LUI     RA, 0x8008
                    Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                    c.S0 = c.V0; // ADDU    S0, V0, R0
                    c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                    c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                    c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                    c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                    c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                    c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                    c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                }
                // A3 holds the last literal length for symbol 16 to repeat; it starts at 0.
                c.A3 = 0; // ADDU    A3, R0, R0
                c.T1 = m.ReadU32(c.SP + 2600); // LW      T1, 0xA28(SP)
                c.T0 = m.ReadU32(c.SP + 2596); // LW      T0, 0xA24(SP)
                c.V0 = 1; // ADDIU   V0, R0, 0x1
                // Lengths to read = literal/length count + distance count, kept at SP+2592.
                // Example: 257 + 1 = 258.
                c.T1 = c.T1 + c.T0; // ADDU    T1, T1, T0
                m.WriteU32(c.SP + 2592, c.T1); // SW      T1, 0xA20(SP)
                c.V1 = m.ReadU32(c.S0 + 64); // LW      V1, 0x40(S0)
                c.T0 = m.ReadU32(c.SP + 2592); // LW      T0, 0xA20(SP)
                // Lookup mask from the table width: width 7 gives (1 << 7) - 1 = 127, kept at
                // SP+2588.
                c.V0 = c.V0 << (int)(c.V1 & 31); // SLLV    V0, V0, V1
                c.V0 = c.V0 - ((uint)(1)); // ADDIU   V0, V0, -0x1
                m.WriteU32(c.SP + 2588, c.V0); // SW      V0, 0xA1C(SP)
                c.T1 = m.ReadU32(c.S0 + 56); // LW      T1, 0x38(S0)
                c.S2 = c.A3; // ADDU    S2, A3, R0
                if ((int)c.T0 <= 0) // BLEZ    T0,
                {
                    m.WriteU32(c.SP + 2580, c.T1); // SW      T1, 0xA14(SP)
                }
                else
                {
                    m.WriteU32(c.SP + 2580, c.T1); // SW      T1, 0xA14(SP)
                    // A1 always equals [SP+2604] + 4 * S2 here, because every store path advances
                    // both by the same amount.
                    c.A1 = m.ReadU32(c.SP + 2604); // LW      A1, 0xA2C(SP)
                    while (true)
                    {
                        c.T1 = m.ReadU32(c.SP + 2588); // LW      T1, 0xA1C(SP)
                        c.T0 = m.ReadU32(c.SP + 2580); // LW      T0, 0xA14(SP)
                        // The lookup uses the full mask width, which is safe because S3 always
                        // holds at least 16 bits. Entries are 8 bytes: byte +6 is the bit length
                        // of the code and halfword +4 is the symbol.
                        c.V0 = c.S3 & c.T1; // AND     V0, S3, T1
                        c.V0 = c.V0 << 3; // SLL     V0, V0, 3
                        c.A2 = c.T0 + c.V0; // ADDU    A2, T0, V0
                        c.V1 = m.ReadU8(c.A2 + 6); // LBU     V1, 0x6(A2)
                        // Only the code's own bit length is consumed, which may be fewer than the
                        // lookup width.
                        c.S1 = c.S1 - c.V1; // SUBU    S1, S1, V1
                        if ((int)c.S1 >= 0)
                        {
                            c.S3 = c.S3 >> (int)(c.V1 & 31); // SRLV    S3, S3, V1
                        }
                        else
                        {
                            c.S3 = c.S3 >> (int)(c.V1 & 31); // SRLV    S3, S3, V1
                            if (c.S4 != c.S5)
                            {
                                c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                            }
                            else
                            {
                                c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                                c.A0 = c.S0; // ADDU    A0, S0, R0
                                m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                                m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                                m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                // A1, A2 and A3 live across the hook, so they are spilled to
                                // SP+2612..SP+2620.
                                m.WriteU32(c.SP + 2612, c.A1); // SW      A1, 0xA34(SP)
                                m.WriteU32(c.SP + 2616, c.A2); // SW      A2, 0xA38(SP)
                                m.WriteU32(c.SP + 2620, c.A3); // SW      A3, 0xA3C(SP)
                                c.RA = 0x80085018; // LUI     RA, 0x8008
                                Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                c.S0 = c.V0; // ADDU    S0, V0, R0
                                c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                                c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                                c.A3 = m.ReadU32(c.SP + 2620); // LW      A3, 0xA3C(SP)
                                c.A2 = m.ReadU32(c.SP + 2616); // LW      A2, 0xA38(SP)
                                c.A1 = m.ReadU32(c.SP + 2612); // LW      A1, 0xA34(SP)
                            }
                            c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                            c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                            c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                            c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                        }
                        c.V1 = m.ReadU16(c.A2 + 4); // LHU     V1, 0x4(A2)
                        // Symbols below 16 are themselves a length. Symbol 16 repeats the previous
                        // length; 17 and 18 give runs of zeros.
                        c.V0 = (uint)((int)c.V1 < 16 ? 1 : 0); // SLTI    V0,V1,0x10
                        if (c.V0 == 0)
                        {
                            c.V0 = 16; // ADDIU   V0, R0, 0x10
                            if (c.V1 != c.V0)
                            {
                                c.S6 = c.S3 & 3; // ANDI     S6, S3, 0x3
                                c.V0 = 17; // ADDIU   V0, R0, 0x11
                                if (c.V1 != c.V0)
                                {
                                    // Symbol 18: a 7-bit count, giving a run of count + 11 zeros
                                    // (11..138).
                                    c.S6 = c.S3 & 127; // ANDI     S6, S3, 0x7F
                                    c.S1 = c.S1 - ((uint)(0x7)); // ADDI     S1, S1, -0x7
                                    if ((int)c.S1 >= 0)
                                    {
                                        c.S3 = c.S3 >> 7; // SRL      S3, S3, 0x7
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 7; // SRL      S3, S3, 0x7
                                        if (c.S4 != c.S5)
                                        {
                                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                            c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                                            c.A0 = c.S0; // ADDU    A0, S0, R0
                                            m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                                            m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                            m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                            m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                            m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                                            m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                            m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                            m.WriteU32(c.SP + 2612, c.A1); // SW      A1, 0xA34(SP)
                                            c.RA = 0x80085244; // LUI     RA, 0x8008
                                            Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                            c.S0 = c.V0; // ADDU    S0, V0, R0
                                            c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                            c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                            c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                            c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                            c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                            c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                                            c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                                            c.A1 = m.ReadU32(c.SP + 2612); // LW      A1, 0xA34(SP)
                                        }
                                        c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                                        c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                                        c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                                        c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                                    }
                                    // V1 = count + 10 and the loop stops when V1 reaches -1, so
                                    // count + 11 entries are stored. Example: count 0 gives 11,
                                    // count 127 gives 138.
                                    c.V1 = c.S6 + ((uint)(10)); // ADDIU   V1, S6, 0xA
                                    c.T1 = 0xFFFFFFFF;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                                        c.A0 = c.T1; // ADDU    A0, T1, R0
                                        c.T0 = m.ReadU32(c.SP + 2604); // LW      T0, 0xA2C(SP)
                                        c.V0 = c.V0 + c.T0; // ADDU    V0, V0, T0
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0); // SW      R0, 0x0(V0)
                                            c.V0 = c.V0 + ((uint)(4)); // ADDIU   V0, V0, 0x4
                                            c.A1 = c.A1 + ((uint)(4)); // ADDIU   A1, A1, 0x4
                                            c.V1 = c.V1 - ((uint)(1)); // ADDIU   V1, V1, -0x1
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            // S2 is bumped here for all but the last store and
                                            // once more after the loop, so S2 and A1 both advance
                                            // by the run length.
                                            c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                    }
                                }
                                else
                                {
                                    c.S6 = c.S3 & 127; // ANDI     S6, S3, 0x7F
                                    c.S6 = c.S3 & 7; // ANDI     S6, S3, 0x7
                                    // Symbol 17: a 3-bit count, giving a run of count + 3 zeros
                                    // (3..10).
                                    c.S1 = c.S1 - ((uint)(0x3)); // ADDI     S1, S1, -0x3
                                    if ((int)c.S1 >= 0)
                                    {
                                        c.S3 = c.S3 >> 3; // SRL      S3, S3, 0x3
                                    }
                                    else
                                    {
                                        c.S3 = c.S3 >> 3; // SRL      S3, S3, 0x3
                                        if (c.S4 != c.S5)
                                        {
                                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                        }
                                        else
                                        {
                                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                            c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                                            c.A0 = c.S0; // ADDU    A0, S0, R0
                                            m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                                            m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                            m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                            m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                            m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                                            m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                            m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                            m.WriteU32(c.SP + 2612, c.A1); // SW      A1, 0xA34(SP)
                                            c.RA = 0x80085190; // LUI     RA, 0x8008
                                            Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                            c.S0 = c.V0; // ADDU    S0, V0, R0
                                            c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                            c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                            c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                            c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                            c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                            c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                                            c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                                            c.A1 = m.ReadU32(c.SP + 2612); // LW      A1, 0xA34(SP)
                                        }
                                        c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                                        c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                                        c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                                        c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                                    }
                                    // V1 = count + 2 with -1 as the stop value gives count + 3
                                    // stores. Example: count 7 gives 10.
                                    c.V1 = c.S6 + ((uint)(2)); // ADDIU   V1, S6, 0x2
                                    c.T1 = 0xFFFFFFFF;
                                    if (c.V1 == c.T1)
                                    {
                                        c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                                    }
                                    else
                                    {
                                        c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                                        c.A0 = c.T1; // ADDU    A0, T1, R0
                                        c.T0 = m.ReadU32(c.SP + 2604); // LW      T0, 0xA2C(SP)
                                        c.V0 = c.V0 + c.T0; // ADDU    V0, V0, T0
                                        while (true)
                                        {
                                            m.WriteU32(c.V0, 0); // SW      R0, 0x0(V0)
                                            c.V0 = c.V0 + ((uint)(4)); // ADDIU   V0, V0, 0x4
                                            c.A1 = c.A1 + ((uint)(4)); // ADDIU   A1, A1, 0x4
                                            c.V1 = c.V1 - ((uint)(1)); // ADDIU   V1, V1, -0x1
                                            if (c.V1 == c.A0)
                                            {
                                                break;
                                            }
                                            c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                            Irq.Poll(c, m);
                                        }
                                        c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                    }
                                }
                                // Cleared so that a 16 following a zero run repeats 0, not the
                                // length before the run.
                                c.A3 = 0; // ADDU    A3, R0, R0
                            }
                            else
                            {
                                // Symbol 16: a 2-bit count that repeats A3 count + 3 times (3..6).
                                c.S6 = c.S3 & 3; // ANDI     S6, S3, 0x3
                                c.S1 = c.S1 - ((uint)(2)); // ADDI     S1, S1, -0x2
                                if ((int)c.S1 >= 0)
                                {
                                    c.S3 = c.S3 >> 2; // SRL      S3, S3, 0x2
                                }
                                else
                                {
                                    c.S3 = c.S3 >> 2; // SRL      S3, S3, 0x2
                                    if (c.S4 != c.S5)
                                    {
                                        // V0 still holds 16 from the symbol test, so this is the
                                        // usual +16 refill step.
                                        c.S1 = c.S1 + (c.V0); // ADDU    S1, S1, V0
                                    }
                                    else
                                    {
                                        c.S1 = c.S1 + (c.V0); // ADDU    S1, S1, V0
                                        c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                                        c.A0 = c.S0; // ADDU    A0, S0, R0
                                        m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                                        m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                        m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                        m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                        m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                                        m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                        m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                        m.WriteU32(c.SP + 2612, c.A1); // SW      A1, 0xA34(SP)
                                        m.WriteU32(c.SP + 2620, c.A3); // SW      A3, 0xA3C(SP)
                                        c.RA = 0x800850C8; // LUI     RA, 0x8008
                                        Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                        c.S0 = c.V0; // ADDU    S0, V0, R0
                                        c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                        c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                        c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                        c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                        c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                        c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                                        c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                                        c.A3 = m.ReadU32(c.SP + 2620); // LW      A3, 0xA3C(SP)
                                        c.A1 = m.ReadU32(c.SP + 2612); // LW      A1, 0xA34(SP)
                                    }
                                    c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                                    c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                                    c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                                    c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                                }
                                c.V1 = c.S6 + ((uint)(2)); // ADDIU   V1, S6, 0x2
                                c.T1 = 0xFFFFFFFF;
                                if (c.V1 == c.T1)
                                {
                                    c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                                }
                                else
                                {
                                    c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                                    c.A0 = c.T1; // ADDU    A0, T1, R0
                                    c.T0 = m.ReadU32(c.SP + 2604); // LW      T0, 0xA2C(SP)
                                    c.V0 = c.V0 + c.T0; // ADDU    V0, V0, T0
                                    while (true)
                                    {
                                        // Writes A3 and leaves it unchanged, so a further 16
                                        // repeats the same value.
                                        m.WriteU32(c.V0, c.A3); // SW      A3, 0x0(V0)
                                        c.V0 = c.V0 + ((uint)(4)); // ADDIU   V0, V0, 0x4
                                        c.A1 = c.A1 + ((uint)(4)); // ADDIU   A1, A1, 0x4
                                        c.V1 = c.V1 - ((uint)(1)); // ADDIU   V1, V1, -0x1
                                        if (c.V1 == c.A0)
                                        {
                                            break;
                                        }
                                        c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                        Irq.Poll(c, m);
                                    }
                                    c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                }
                            }
                        }
                        else
                        {
                            c.V0 = 16; // ADDIU   V0, R0, 0x10
                            // This length becomes the value a later 16 repeats.
                            c.A3 = c.V1; // ADDU    A3, V1, R0
                            m.WriteU32(c.A1, c.V1); // SW      V1, 0x0(A1)
                            c.A1 = c.A1 + ((uint)(4)); // ADDIU   A1, A1, 0x4
                            c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                        }
                        c.T1 = m.ReadU32(c.SP + 2592); // LW      T1, 0xA20(SP)
                        // Signed compare against the total at SP+2592 ends the loop.
                        c.V0 = (uint)((int)c.S2 < (int)c.T1 ? 1 : 0); // SLT     V0, S2, T1
                        if (c.V0 == 0)
                        {
                            break;
                        }
                        Irq.Poll(c, m);
                    }
                }
                c.V0 = m.ReadU32(c.S0); // LW      V0, 0x0(S0)
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                }
                else
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                    m.WriteU32(c.A0 + 12, c.S4); // SW      S4, 0xC(A0)
                    m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                    m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                    m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                    m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                    m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                    m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                    c.RA = 0x800852F8; // LUI     RA, 0x8008
                    Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                    c.S0 = c.V0; // ADDU    S0, V0, R0
                    c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                    c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                    c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                    c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                    c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                    c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                    c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                }
                // Literal/length build: HLIT lengths from SP+40, A3 = 257, the address pair
                // 0x800A6FC0/0x800A7000, results in S0+56 and S0+64, width 9. It gets the same
                // result slots the code-length table used.
                c.A0 = c.S0; // ADDU    A0, S0, R0
                c.A1 = c.SP + 40; // ADDIU   A1, SP, 0x28
                c.A2 = m.ReadU32(c.SP + 2600); // LW      A2, 0xA28(SP)
                c.V0 = m.ReadU32(c.S0 + 44); // LW      V0, 0x2C(S0)
                c.A3 = 257; // ADDIU   A3, R0, 0x101
                m.WriteU32(c.S0 + 52, c.V0); // SW      V0, 0x34(S0)
                c.V0 = 0x800A0000; // LUI     V0, 0x800A
                c.V0 = c.V0 + (28608);
                m.WriteU32(c.SP + 16, c.V0); // SW      V0, 0x10(SP)
                c.V0 = 0x800A0000; // LUI     V0, 0x800A
                c.V0 = c.V0 + (28672);
                m.WriteU32(c.SP + 20, c.V0); // SW      V0, 0x14(SP)
                c.V0 = c.S0 + 56; // ADDIU   V0, S0, 0x38
                m.WriteU32(c.SP + 24, c.V0); // SW      V0, 0x18(SP)
                c.V0 = c.S0 + 64; // ADDIU   V0, S0, 0x40
                m.WriteU32(c.SP + 28, c.V0); // SW      V0, 0x1C(SP)
                c.V0 = 9; // ADDIU   V0, R0, 0x9
                m.WriteU32(c.SP + 32, c.V0); // SW      V0, 0x20(SP)
                c.RA = 0x80085364; // LUI     RA, 0x8008
                Dispatcher.Call(c, m, 0x80083E00); // JAL     0x80083E00
                c.V0 = m.ReadU32(c.S0); // LW      V0, 0x0(S0)
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                }
                else
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                    m.WriteU32(c.A0 + 12, c.S4); // SW      S4, 0xC(A0)
                    m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                    m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                    m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                    m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                    m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                    m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                    c.RA = 0x80085394; // LUI     RA, 0x8008
                    Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                    c.S0 = c.V0; // ADDU    S0, V0, R0
                    c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                    c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                    c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                    c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                    c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                    c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                    c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                }
                // The distance build is staged here and run in the shared tail. Its lengths start
                // right after the literal/length entries, at [SP+2604] + 4 * HLIT; for example,
                // HLIT 257 puts them 1028 bytes in. Count is HDIST, A3 = 0, addresses
                // 0x800A7040/0x800A707C, results in S0+60 and S0+68, width 6.
                c.A0 = c.S0; // ADDU    A0, S0, R0
                c.A3 = 0; // ADDU    A3, R0, R0
                c.V0 = 0x800A0000; // LUI     V0, 0x800A
                c.V0 = c.V0 + (28736);
                m.WriteU32(c.SP + 16, c.V0); // SW      V0, 0x10(SP)
                c.V0 = 0x800A0000; // LUI     V0, 0x800A
                c.T0 = m.ReadU32(c.SP + 2600); // LW      T0, 0xA28(SP)
                c.T1 = m.ReadU32(c.SP + 2604); // LW      T1, 0xA2C(SP)
                c.A2 = m.ReadU32(c.SP + 2596); // LW      A2, 0xA24(SP)
                c.V0 = c.V0 + (28796);
                m.WriteU32(c.SP + 20, c.V0); // SW      V0, 0x14(SP)
                c.V0 = c.S0 + 60; // ADDIU   V0, S0, 0x3C
                m.WriteU32(c.SP + 24, c.V0); // SW      V0, 0x18(SP)
                c.V0 = c.S0 + 68; // ADDIU   V0, S0, 0x44
                m.WriteU32(c.SP + 28, c.V0); // SW      V0, 0x1C(SP)
                c.V0 = 6; // ADDIU   V0, R0, 0x6
                m.WriteU32(c.SP + 32, c.V0); // SW      V0, 0x20(SP)
                c.A1 = c.T0 << 2; // SLL     A1, T0, 2
                c.A1 = c.T1 + c.A1; // ADDU    A1, T1, A1
                decodeCodes = true;
            }
            else
            {
                // Type 1, fixed codes, with lengths filled on the stack. Type values other than 0,
                // 1 and 2 only set A0 and go on to the check at SP+2584.
                if (c.S2 != 0)
                {
                    c.V0 = 1; // ADDIU   V0, R0, 0x1
                    if (c.S2 != c.V0)
                    {
                        c.A0 = 8; // ADDIU   A0, R0, 0x8
                    }
                    else
                    {
                        // Entries 0..143 get 8, written downward from SP+1876 = SP+1304 + 4 * 143,
                        // 144 entries in all.
                        c.A0 = 8; // ADDIU   A0, R0, 0x8
                        c.S2 = 143; // ADDIU   S2, R0, 0x8F
                        c.V0 = m.ReadU32(c.S0 + 44); // LW      V0, 0x2C(S0)
                        c.V1 = c.SP + 1876; // ADDIU   V1, SP, 0x754
                        m.WriteU32(c.S0 + 52, c.V0); // SW      V0, 0x34(S0)
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0); // SW      A0, 0x0(V1)
                            c.S2 = c.S2 - ((uint)(1)); // ADDIU   S2, S2, -0x1
                            // Signed test: the loop stops after writing index 0, when S2 drops to
                            // -1.
                            if ((int)c.S2 < 0)
                            {
                                break;
                            }
                            else
                            {
                                c.V1 = c.V1 - ((uint)(4)); // ADDIU   V1, V1, -0x4
                                Irq.Poll(c, m);
                            }
                        }
                        c.V1 = c.V1 - ((uint)(4)); // ADDIU   V1, V1, -0x4
                        // Entries 144..255 get 9, starting at SP+1880 = SP+1304 + 4 * 144.
                        c.S2 = 144; // ADDIU   S2, R0, 0x90
                        c.A0 = 9; // ADDIU   A0, R0, 0x9
                        c.V1 = c.SP + 1880; // ADDIU   V1, SP, 0x758
                        while (true)
                        {
                            m.WriteU32(c.V1, c.A0); // SW      A0, 0x0(V1)
                            c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                            c.V0 = (uint)((int)c.S2 < 256 ? 1 : 0); // SLTI    V0, S2, 0x100
                            if (c.V0 == 0)
                            {
                                break;
                            }
                            else
                            {
                                c.V1 = c.V1 + ((uint)(4)); // ADDIU   V1, V1, 0x4
                                Irq.Poll(c, m);
                            }
                        }
                        c.V1 = c.V1 + ((uint)(4)); // ADDIU   V1, V1, 0x4
                        // S2 is 256 on arrival, so entries 256..279 always get 7.
                        c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0); // SLTI    V0, S2, 0x118
                        if (c.V0 == 0)
                        {
                            c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                        }
                        else
                        {
                            c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                            c.A0 = 7; // ADDIU   A0, R0, 0x7
                            c.V1 = c.SP + 1304; // ADDIU   V1, SP, 0x518
                            c.V1 = c.V0 + c.V1; // ADDU    V1, V0, V1
                            while (true)
                            {
                                m.WriteU32(c.V1, c.A0); // SW      A0, 0x0(V1)
                                c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                c.V0 = (uint)((int)c.S2 < 280 ? 1 : 0); // SLTI    V0, S2, 0x118
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    c.V1 = c.V1 + ((uint)(4)); // ADDIU   V1, V1, 0x4
                                    Irq.Poll(c, m);
                                }
                            }
                            c.V1 = c.V1 + ((uint)(4)); // ADDIU   V1, V1, 0x4
                        }
                        // Entries 280..287 get 8. The array ends at SP+1304 + 4 * 288 = SP+2456.
                        c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0); // SLTI    V0, S2, 0x120
                        if (c.V0 == 0)
                        {
                            c.V1 = c.SP + 1304; // ADDIU   V1, SP, 0x518
                        }
                        else
                        {
                            c.V1 = c.SP + 1304; // ADDIU   V1, SP, 0x518
                            c.A0 = 8; // ADDIU   A0, R0, 0x8
                            c.V0 = c.S2 << 2; // SLL     V0, S2, 2
                            c.V1 = c.V0 + c.V1; // ADDU    V1, V0, V1
                            while (true)
                            {
                                m.WriteU32(c.V1, c.A0); // SW      A0, 0x0(V1)
                                c.S2 = c.S2 + ((uint)(1)); // ADDIU   S2, S2, 0x1
                                c.V0 = (uint)((int)c.S2 < 288 ? 1 : 0); // SLTI    V0, S2, 0x120
                                if (c.V0 == 0)
                                {
                                    break;
                                }
                                else
                                {
                                    c.V1 = c.V1 + ((uint)(4)); // ADDIU   V1, V1, 0x4
                                    Irq.Poll(c, m);
                                }
                            }
                            c.V1 = c.V1 + ((uint)(4)); // ADDIU   V1, V1, 0x4
                        }
                        // 30 distance lengths of 5, written downward from SP+2572 = SP+2456 + 4 *
                        // 29, directly after the literal/length array.
                        c.V1 = 5; // ADDIU   V1, R0, 0x5
                        c.S2 = 29; // ADDIU   S2, R0, 0x1D
                        c.V0 = c.SP + 2572; // ADDIU   V0, SP, 0xA0C
                        while (true)
                        {
                            m.WriteU32(c.V0, c.V1); // SW      V1, 0x0(V0)
                            c.S2 = c.S2 - ((uint)(1)); // ADDIU   S2, S2, -0x1
                            if ((int)c.S2 < 0)
                            {
                                break;
                            }
                            else
                            {
                                c.V0 = c.V0 - ((uint)(4)); // ADDIU   V0, V0, -0x4
                                Irq.Poll(c, m);
                            }
                        }
                        c.V0 = c.V0 - ((uint)(4)); // ADDIU   V0, V0, -0x4
                        c.A0 = c.S0; // ADDU    A0, S0, R0
                        // The fixed literal/length build runs now: 288 lengths, A3 = 257, results
                        // in S0+56 and S0+64, width 7.
                        c.A1 = c.SP + 1304; // ADDIU   A1, SP, 0x518
                        c.A2 = 288; // ADDIU   A2, R0, 0x120
                        c.A3 = 257; // ADDIU   A3, R0, 0x101
                        c.V0 = 0x800A0000; // LUI     V0, 0x800A
                        c.V0 = c.V0 + (28608);
                        m.WriteU32(c.SP + 16, c.V0); // SW      V0, 0x10(SP)
                        c.V0 = 0x800A0000; // LUI     V0, 0x800A
                        c.V0 = c.V0 + (28672);
                        m.WriteU32(c.SP + 20, c.V0); // SW      V0, 0x14(SP)
                        c.V0 = c.S0 + 56; // ADDIU   V0, S0, 0x38
                        m.WriteU32(c.SP + 24, c.V0); // SW      V0, 0x18(SP)
                        c.V0 = c.S0 + 64; // ADDIU   V0, S0, 0x40
                        m.WriteU32(c.SP + 28, c.V0); // SW      V0, 0x1C(SP)
                        c.V0 = 7; // ADDIU   V0, R0, 0x7
                        m.WriteU32(c.SP + 32, c.V0); // SW      V0, 0x20(SP)
                        c.RA = 0x8008574C; // LUI     RA, 0x8008
                        Dispatcher.Call(c, m, 0x80083E00); // JAL     0x80083E00
                        // The fixed distance build is staged for the shared tail: 30 lengths at
                        // SP+2456, A3 = 0, results in S0+60 and S0+68, width 5.
                        c.A0 = c.S0; // ADDU    A0, S0, R0
                        c.A1 = c.SP + 2456; // ADDIU   A1, SP, 0x998
                        c.A2 = 30; // ADDIU   A2, R0, 0x1E
                        c.A3 = 0; // ADDU    A3, R0, R0
                        c.V0 = 0x800A0000; // LUI     V0, 0x800A
                        c.V0 = c.V0 + (28736);
                        m.WriteU32(c.SP + 16, c.V0); // SW      V0, 0x10(SP)
                        c.V0 = 0x800A0000; // LUI     V0, 0x800A
                        c.V0 = c.V0 + (28796);
                        m.WriteU32(c.SP + 20, c.V0); // SW      V0, 0x14(SP)
                        c.V0 = c.S0 + 60; // ADDIU   V0, S0, 0x3C
                        m.WriteU32(c.SP + 24, c.V0); // SW      V0, 0x18(SP)
                        c.V0 = c.S0 + 68; // ADDIU   V0, S0, 0x44
                        m.WriteU32(c.SP + 28, c.V0); // SW      V0, 0x1C(SP)
                        c.V0 = 5; // ADDIU   V0, R0, 0x5
                        m.WriteU32(c.SP + 32, c.V0); // SW      V0, 0x20(SP)
                        decodeCodes = true;
                    }
                }
                else
                {
                    c.V0 = 1; // ADDIU   V0, R0, 0x1
                    // Type 0, stored. Since 16 is a multiple of 8, dropping S1 & 7 bits leaves a
                    // multiple of 8 held, so the next field starts on a byte boundary. Example: S1
                    // = 5 holds 21 bits, and dropping 5 leaves 16.
                    c.V0 = c.S1 & 7; // ANDI    V0, S1, 0x7
                    c.S1 = c.S1 - c.V0; // SUBU    S1, S1, V0
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> (int)(c.V0 & 31); // SRLV    S3, S3, V0
                    }
                    else
                    {
                        c.S3 = c.S3 >> (int)(c.V0 & 31); // SRLV    S3, S3, V0
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                        }
                        else
                        {
                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                            c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                            c.A0 = c.S0; // ADDU    A0, S0, R0
                            m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                            m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                            m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                            m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                            m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                            m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                            m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                            c.RA = 0x8008544C; // LUI     RA, 0x8008
                            Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                            c.S0 = c.V0; // ADDU    S0, V0, R0
                            c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                            c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                            c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                            c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                            c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                            c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                        }
                        c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                        c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                        c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                        c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                    }
                    // First 16-bit field: the byte count for the copy, saved at SP+2592.
                    c.S6 = c.S3 & 65535; // ANDI     S6, S3, 0xFFFF
                    c.S1 = c.S1 - ((uint)(16)); // ADDI    S1, S1, -0x10
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 16; // SRL      S3, S3, 0x10
                    }
                    else
                    {
                        c.S3 = c.S3 >> 16; // SRL      S3, S3, 0x10
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                        }
                        else
                        {
                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                            c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                            c.A0 = c.S0; // ADDU    A0, S0, R0
                            m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                            m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                            m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                            m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                            m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                            m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                            m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                            c.RA = 0x800854B8; // LUI     RA, 0x8008
                            Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                            c.S0 = c.V0; // ADDU    S0, V0, R0
                            c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                            c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                            c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                            c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                            c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                            c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                            c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                        }
                        c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                        c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                        c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                        c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                    }
                    m.WriteU32(c.SP + 2592, c.S6); // SW      S6, 0xA20(SP)
                    // Second 16-bit field. It is taken out of the buffer; the copy count comes
                    // only from the first field.
                    c.S6 = c.S3 & 65535; // ANDI     S6, S3, 0xFFFF
                    c.S1 = c.S1 - ((uint)(16)); // ADDI    S1, S1, -0x10
                    if ((int)c.S1 >= 0)
                    {
                        c.S3 = c.S3 >> 16; // SRL      S3, S3, 0x10
                    }
                    else
                    {
                        c.S3 = c.S3 >> 16; // SRL      S3, S3, 0x10
                        if (c.S4 != c.S5)
                        {
                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                        }
                        else
                        {
                            c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                            c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                            c.A0 = c.S0; // ADDU    A0, S0, R0
                            m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                            m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                            m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                            m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                            m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                            m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                            m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                            c.RA = 0x8008552C; // LUI     RA, 0x8008
                            Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                            c.S0 = c.V0; // ADDU    S0, V0, R0
                            c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                            c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                            c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                            c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                            c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                            c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                            c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                        }
                        c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                        c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                        c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                        c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                    }
                    c.T0 = m.ReadU32(c.SP + 2592); // LW      T0, 0xA20(SP)
                    c.T1 = 0xFFFFFFFF;
                    // Count minus 1, with -1 as the stop value. Count 0 skips the copy; count 3
                    // copies 3 bytes.
                    c.T0 = c.T0 - ((uint)(1)); // ADDIU   T0, T0, -0x1
                    if (c.T0 == c.T1)
                    {
                        m.WriteU32(c.SP + 2592, c.T0); // SW      T0, 0xA20(SP)
                    }
                    else
                    {
                        m.WriteU32(c.SP + 2592, c.T0); // SW      T0, 0xA20(SP)
                        c.S2 = c.T1; // ADDU    S2, T1, R0
                        while (true)
                        {
                            // The output limit is checked before every byte, and the hook at S0+28
                            // is called when S7 reaches FP. S7 equals FP here, so FP is stored as
                            // both.
                            if (c.S7 != c.FP)
                            {
                                c.A0 = c.S0; // ADDU    A0, S0, R0
                            }
                            else
                            {
                                c.A0 = c.S0; // ADDU    A0, S0, R0
                                c.V0 = m.ReadU32(c.S0 + 28); // LW      V0, 0x1C(S0)
                                m.WriteU32(c.A0 + 12, c.S4); // SW      S4, 0xC(A0)
                                m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                m.WriteU32(c.A0 + 36, c.FP); // SW      FP, 0x24(A0)
                                m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                c.RA = 0x800855A0; // LUI     RA, 0x8008
                                Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                c.S0 = c.V0; // ADDU    S0, V0, R0
                                c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                            }
                            // Bytes come out of the bit buffer 8 bits at a time rather than
                            // straight from the input. Bits already buffered are copied first, and
                            // S4 stays in step with S3.
                            c.S6 = c.S3 & 255; // ANDI     S6, S3, 0xFF
                            c.S1 = c.S1 - ((uint)(8)); // ADDI     S1, S1, -0x8
                            if ((int)c.S1 >= 0)
                            {
                                c.S3 = c.S3 >> 8; // SRL      S3, S3, 0x8
                            }
                            else
                            {
                                c.S3 = c.S3 >> 8; // SRL      S3, S3, 0x8
                                if (c.S4 != c.S5)
                                {
                                    c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                }
                                else
                                {
                                    c.S1 = c.S1 + ((uint)(16)); // ADDI    S1, S1, 16
                                    c.V0 = m.ReadU32(c.S0 + 4); // LW      V0, 0x4(S0)
                                    c.A0 = c.S0; // ADDU    A0, S0, R0
                                    m.WriteU32(c.A0 + 12, c.S5); // SW      S5, 0xC(A0)
                                    m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                                    m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                                    m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                                    m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                                    m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                                    m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                                    c.RA = 0x800855FC; // LUI     RA, 0x8008
                                    Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                                    c.S0 = c.V0; // ADDU    S0, V0, R0
                                    c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                                    c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                                    c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                                    c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                                    c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                                    c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                                    c.S6 = m.ReadU32(c.S0 + 72); // LW      S6, 0x48(S0)
                                }
                                c.V0 = m.ReadU16(c.S4); // LHU     V0, 0(S4)
                                c.S4 = c.S4 + ((uint)(0x2)); // ADDI    S4, S4, 0x2
                                c.V0 = c.V0 << (int)(c.S1 & 31); // SLLV    V0, V0, S1
                                c.S3 = c.S3 | c.V0; // OR      S3, S3, V0
                            }
                            m.WriteU8(c.S7, (byte)c.S6); // SB      S6, 0x0(S7)
                            c.T0 = m.ReadU32(c.SP + 2592); // LW      T0, 0xA20(SP)
                            c.S7 = c.S7 + ((uint)(1)); // ADDIU   S7, S7, 0x1
                            c.T0 = c.T0 - ((uint)(1)); // ADDIU   T0, T0, -0x1
                            if (c.T0 == c.S2)
                            {
                                break;
                            }
                            else
                            {
                                // The remaining count lives in SP+2592 so it survives the hook
                                // call.
                                m.WriteU32(c.SP + 2592, c.T0); // SW      T0, 0xA20(SP)
                                Irq.Poll(c, m);
                            }
                        }
                        m.WriteU32(c.SP + 2592, c.T0); // SW      T0, 0xA20(SP)
                    }
                }
            }
            // Shared tail: runs the staged distance build, the hook check, then the block decoder
            // at 0x80084364.
            if (decodeCodes)
            {
                c.RA = 0x80085794; // LUI     RA, 0x8008
                Dispatcher.Call(c, m, 0x80083E00); // JAL     0x80083E00
                c.V0 = m.ReadU32(c.S0); // LW      V0, 0x0(S0)
                if (c.V0 == 0)
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                }
                else
                {
                    c.A0 = c.S0; // ADDU    A0, S0, R0
                    m.WriteU32(c.A0 + 12, c.S4); // SW      S4, 0xC(A0)
                    m.WriteU32(c.A0 + 16, c.S5); // SW      S5, 0x10(A0)
                    m.WriteU32(c.A0 + 20, c.S3); // SW      S3, 0x14(A0)
                    m.WriteU32(c.A0 + 24, c.S1); // SW      S1, 0x18(A0)
                    m.WriteU32(c.A0 + 36, c.S7); // SW      S7, 0x24(A0)
                    m.WriteU32(c.A0 + 40, c.FP); // SW      FP, 0x28(A0)
                    m.WriteU32(c.A0 + 72, c.S6); // SW      S6, 0x48(A0)
                    c.RA = 0x800857C4; // LUI     RA, 0x8008
                    Dispatcher.Call(c, m, c.V0); // JALR    RA, V0
                    c.S0 = c.V0; // ADDU    S0, V0, R0
                    c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                    c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                    c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                    c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
                    c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                    c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                }
                // Cursors, limits and bit buffer pass through the state around 0x80084364 and are
                // read back after. S6 is not part of this exchange, and S0 is kept as it was.
                c.A0 = c.S0; // ADDU    A0, S0, R0
                m.WriteU32(c.S0 + 36, c.S7); // SW      S7, 0x24(S0)
                m.WriteU32(c.S0 + 40, c.FP); // SW      FP, 0x28(S0)
                m.WriteU32(c.S0 + 12, c.S4); // SW      S4, 0xC(S0)
                m.WriteU32(c.S0 + 16, c.S5); // SW      S5, 0x10(S0)
                m.WriteU32(c.S0 + 20, c.S3); // SW      S3, 0x14(S0)
                m.WriteU32(c.S0 + 24, c.S1); // SW      S1, 0x18(S0)
                c.RA = 0x80085800; // LUI     RA, 0x8008
                Dispatcher.Call(c, m, 0x80084364); // JAL     0x80084364
                c.S7 = m.ReadU32(c.S0 + 36); // LW      S7, 0x24(S0)
                c.FP = m.ReadU32(c.S0 + 40); // LW      FP, 0x28(S0)
                c.S4 = m.ReadU32(c.S0 + 12); // LW      S4, 0xC(S0)
                c.S5 = m.ReadU32(c.S0 + 16); // LW      S5, 0x10(S0)
                c.S3 = m.ReadU32(c.S0 + 20); // LW      S3, 0x14(S0)
                c.S1 = m.ReadU32(c.S0 + 24); // LW      S1, 0x18(S0)
            }
            // A zero at SP+2584 sends control to 0x80084B5C with the buffer's low bit in S6. Any
            // other value restores the callee-saved registers and releases the frame.
            c.T1 = m.ReadU32(c.SP + 2584); // LW      T1, 0xA18(SP)
            if (c.T1 == 0)
            {
                c.S6 = c.S3 & 1; // ANDI    S6, S3, 0x1
                Irq.Poll(c, m);
                // SP is left untouched, so the code at 0x80084B5C runs on this same frame.
                Dispatcher.Call(c, m, 0x80084B5C);
                return;
            }
            c.S6 = c.S3 & 1; // ANDI    S6, S3, 0x1
            c.RA = m.ReadU32(c.SP + 2660); // LW      RA, 0xA64(SP)
            c.FP = m.ReadU32(c.SP + 2656); // LW      FP, 0xA60(SP)
            c.S7 = m.ReadU32(c.SP + 2652); // LW      S7, 0xA5C(SP)
            c.S6 = m.ReadU32(c.SP + 2648); // LW      S6, 0xA58(SP)
            c.S5 = m.ReadU32(c.SP + 2644); // LW      S5, 0xA54(SP)
            c.S4 = m.ReadU32(c.SP + 2640); // LW      S4, 0xA50(SP)
            c.S3 = m.ReadU32(c.SP + 2636); // LW      S3, 0xA4C(SP)
            c.S2 = m.ReadU32(c.SP + 2632); // LW      S2, 0xA48(SP)
            c.S1 = m.ReadU32(c.SP + 2628); // LW      S1, 0xA44(SP)
            c.S0 = m.ReadU32(c.SP + 2624); // LW      S0, 0xA40(SP)
            // 2664 = 0xA68 bytes; the saved registers sit at SP+2624..SP+2660, at the top of the
            // frame.
            c.SP = c.SP + 2664; // ADDIU   SP, SP, 0xA68
        }
    }
}
