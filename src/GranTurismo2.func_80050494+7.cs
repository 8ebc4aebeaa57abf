/*
 * Fills records in fixed memory areas and hands them to other routines through Dispatcher.Call,
 * using CPU registers held in the context and memory reached through the IMemory interface. Each
 * routine with a frame moves SP down, saves RA (and any S registers it uses) before its calls, and
 * restores them on the way out. Arguments go in A0-A3 plus stack slots from SP+16, and a result,
 * where there is one, comes back in V0. Four routines store the same three-word record at
 * 2147876864 - 19200 and pass it to one target. func_800505AC and func_80050B4C both reach a
 * shared structure through the pointer word at 2149384192 - 28512. func_80050BC4 sets a
 * structure's starting values and func_80050CC4 advances two of the same fields.
 */
namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Stores the caller's A0 as word 0 of a three-word record at 2147876864 - 19200, fills words
    /// +4 and +8 from a global, and passes the record's address in A0 to dispatcher target
    /// 2147952716.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80050494(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The 24-byte frame exists only to hold RA across the dispatcher call, at SP+16.
        c.SP = c.SP - 24u;
        c.A1 = 2147876864u;
        m.WriteU32(c.A1 - 19200u, c.A0);
        c.A1 = c.A1 - 19200u;
        // V0 is the address four bytes past the global word read on the next line (28500 against
        // 28504), so record word +8 holds a pointer while word +4 holds that word's contents.
        c.V0 = 2149384192u - 28500u;
        c.V1 = m.ReadU32(2149384192u - 28504u);
        c.A0 = c.A1;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.A1 + 8u, c.V0);
        m.WriteU32(c.A1 + 4u, c.V1);
        // RA is set to the address following this call site so the callee sees the expected return
        // point; the saved value is restored from the frame afterwards.
        c.RA = 2147812552u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147952716u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same sequence as func_80050494 step for step; only the return address loaded into RA before
    /// the dispatcher call differs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800504D8(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A1 = 2147876864u;
        m.WriteU32(c.A1 - 19200u, c.A0);
        c.A1 = c.A1 - 19200u;
        c.V0 = 2149384192u - 28500u;
        c.V1 = m.ReadU32(2149384192u - 28504u);
        c.A0 = c.A1;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.A1 + 8u, c.V0);
        m.WriteU32(c.A1 + 4u, c.V1);
        c.RA = 2147812620u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147952716u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Same sequence as func_80050494 step for step; only the return address loaded into RA before
    /// the dispatcher call differs.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8005051C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A1 = 2147876864u;
        m.WriteU32(c.A1 - 19200u, c.A0);
        c.A1 = c.A1 - 19200u;
        c.V0 = 2149384192u - 28500u;
        c.V1 = m.ReadU32(2149384192u - 28504u);
        c.A0 = c.A1;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.A1 + 8u, c.V0);
        m.WriteU32(c.A1 + 4u, c.V1);
        c.RA = 2147812688u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147952716u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Like func_80050494, but the record's word 0 comes from A1 instead of A0, and A0 is saved
    /// separately at 2149384192 - 28476.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80050560(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        c.V1 = 2147876864u;
        m.WriteU32(c.V1 - 19200u, c.A1);
        c.V1 = c.V1 - 19200u;
        c.V0 = 2149384192u - 28500u;
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU32(c.V1 + 8u, c.V0);
        // A1 ends up holding the global word during the dispatcher call, whereas the other three
        // variants leave the record base in A1.
        c.A1 = m.ReadU32(2149384192u - 28504u);
        c.V0 = 2149384192u;
        // This store has to come before A0 is repointed at the record on the next line, since it
        // keeps the caller's original A0.
        m.WriteU32(c.V0 - 28476u, c.A0);
        c.A0 = c.V1;
        m.WriteU32(c.V1 + 4u, c.A1);
        c.RA = 2147812764u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147952716u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Takes a mode code in A0, a pointer to an argument structure in A1 and an index in A2, and
    /// returns 1 in V0 for mode 8, otherwise 0. Mode 4 builds local records from per-index tables
    /// of the global structure and passes them to 2147782904. Mode 1 increments a count and copies
    /// preset data into the global structure. Other modes do only the shared setup.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800505AC(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // Frame layout: S0-S7, FP and RA at SP+96..132; SP+16..24 are outgoing stack arguments;
        // SP+32 is a local structure; SP+64 and SP+72 are two 8-byte records; SP+80 is the result;
        // SP+84..92 cache values.
        c.SP = c.SP - 136u;
        m.WriteU32(c.SP + 96u, c.S0);
        c.S0 = c.A0;
        c.T1 = 250u;
        // A1 and A2 are spilled into the caller-reserved argument slots just above this frame
        // (SP+140, SP+144), and the code re-reads them from there after calls instead of keeping
        // them in registers.
        m.WriteU32(c.SP + 140u, c.A1);
        c.T2 = m.ReadU32(c.SP + 140u);
        c.A0 = c.SP + 32u;
        m.WriteU32(c.SP + 132u, c.RA);
        m.WriteU32(c.SP + 128u, c.FP);
        m.WriteU32(c.SP + 124u, c.S7);
        m.WriteU32(c.SP + 120u, c.S6);
        m.WriteU32(c.SP + 116u, c.S5);
        m.WriteU32(c.SP + 112u, c.S4);
        m.WriteU32(c.SP + 108u, c.S3);
        m.WriteU32(c.SP + 104u, c.S2);
        m.WriteU32(c.SP + 100u, c.S1);
        m.WriteU32(c.SP + 144u, c.A2);
        // The result defaults to 0; only the mode-8 branch changes it.
        m.WriteU32(c.SP + 80u, 0u);
        // SP+88 holds 250, lowered to 210 when the global flag halfword is nonzero; SP+92 is that
        // value plus 90, so the pair is 250/340 or 210/300.
        m.WriteU32(c.SP + 88u, c.T1);
        // S2 starts as the signed halfword at offset 16 of the argument structure and is scaled
        // down further on; S7 is its word at +4, and its word 0 is kept at SP+84.
        c.S2 = (uint)(short)m.ReadU16(c.T2 + 16u);
        c.S7 = m.ReadU32(c.T2 + 4u);
        c.T3 = m.ReadU32(c.T2);
        c.A1 = 6u;
        m.WriteU32(c.SP + 84u, c.T3);
        c.RA = 2147812880u;
        // Initializes the local structure at SP+32 with A1 = 6, after which its byte at +28 is set
        // to 1; it is passed as A2 to every 2147782904 call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147921000u);
        c.S6 = c.SP + 32u;
        c.V0 = 1u;
        c.T4 = 2149384192u;
        m.WriteU8(c.S6 + 28u, (byte)c.V0);
        // A2 now holds the global pointer; the signed halfword at its offset 0 is a flag that
        // selects the 210/300 values and, further down, enables the second call of each pair.
        c.A2 = m.ReadU32(c.T4 - 28512u);
        c.S4 = 2147876864u;
        c.V0 = (uint)(short)m.ReadU16(c.A2);
        c.FP = c.S4 - 18824u;
        if (c.V0 != 0u)
        {
            c.T1 = 210u;
            m.WriteU32(c.SP + 88u, c.T1);
        }
        c.T2 = m.ReadU32(c.SP + 88u);
        c.V0 = 4u;
        c.T2 = c.T2 + 90u;
        m.WriteU32(c.SP + 92u, c.T2);

        if (c.S0 == c.V0)
        {
            c.T4 = m.ReadU32(c.SP + 140u);
            c.T1 = m.ReadU32(c.SP + 84u);
            c.V0 = (uint)(short)m.ReadU16(c.T4 + 14u);
            c.V1 = (uint)(short)m.ReadU16(c.T1 + 38u);
            // S5 is the argument's halfword at +14 plus 8; it is the first stack argument of each
            // 2147782904 call and, minus 16, the A3 of 2147925748.
            c.S5 = c.V0 + 8u;
            // A value of zero or more at +38 of the structure from SP+84 enters this block; the
            // value is read again after it, and -2 or less leads into the second block, so exactly
            // -1 reaches neither.
            if ((int)c.V1 >= 0)
            {
                c.V0 = (uint)(short)m.ReadU16(c.A2 + 144u);
                c.T2 = m.ReadU32(c.SP + 144u);
                // Only an index below the signed count at offset 144 of the global structure
                // builds and passes records; otherwise just the last-index check after this block
                // runs.
                c.V0 = (uint)((int)c.T2 < (int)c.V0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    c.V0 = c.T2 << 1;
                }
                else
                {
                    c.V0 = c.T2 << 1;
                    c.V0 = c.A2 + c.V0;
                    c.V1 = c.T2 << 2;
                    c.A0 = c.A2 + c.V1;
                    // The SP+64 record gets the index's halfword from the table at global+104 (2
                    // bytes each) and word from the table at global+24 (4 bytes each); for index 3
                    // these are offsets 110 and 36.
                    c.V0 = (uint)(short)m.ReadU16(c.V0 + 104u);
                    c.V1 = m.ReadU32(c.A0 + 24u);
                    m.WriteU16(c.SP + 68u, (ushort)c.V0);
                    m.WriteU32(c.SP + 64u, c.V1);
                    c.V0 = (uint)(short)m.ReadU16(c.A2);
                    // The SP+72 record is filled only when the flag is set, with the word at
                    // global+64 + 4*index and a halfword of 0xFFFF, and it is read only under the
                    // same flag.
                    if (c.V0 != 0u)
                    {
                        c.V0 = uint.MaxValue;
                        c.V1 = m.ReadU32(c.A0 + 64u);
                        m.WriteU16(c.SP + 76u, (ushort)c.V0);
                        m.WriteU32(c.SP + 72u, c.V1);
                    }
                    // The shifts and adds give 3, then 25, then 100 times S2, and the shift by 7
                    // divides by 128, so 128 becomes 100 and 64 becomes 50.
                    c.V0 = c.S2 << 1;
                    c.V0 = c.V0 + c.S2;
                    c.V0 = c.V0 << 3;
                    c.V0 = c.V0 + c.S2;
                    c.V0 = c.V0 << 2;
                    c.V1 = (uint)(short)m.ReadU16(c.A2 + 144u);
                    c.T3 = m.ReadU32(c.SP + 144u);
                    c.V1 = c.V1 - 1u;
                    c.S2 = (uint)((int)c.V0 >> 7);
                    // This extra pass runs only for the last index, count - 1.
                    if (c.T3 == c.V1)
                    {
                        c.S1 = 2147876864u;
                        c.S0 = c.S1 - 18624u;
                        c.A0 = c.S0;
                        c.RA = 2147813364u;
                        // The value returned in V0 multiplies S2 and the product is shifted right
                        // by 7, so a return of 128 leaves S2 unchanged and 64 halves it.
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147925536u);
                        long scaled = (long)(int)c.S2 * (long)(int)c.V0;
                        c.LO = (uint)scaled;
                        c.HI = (uint)(scaled >> 32);
                        // The halfwords at offsets 0 and 2 of the block at 2147876864 - 18624 are
                        // compared, and the extra calls below run only when they differ.
                        c.V1 = (uint)(short)m.ReadU16(c.S0 + 2u);
                        c.V0 = (uint)(short)m.ReadU16(c.S1 - 18624u);
                        c.T1 = c.LO;
                        c.S2 = (uint)((int)c.T1 >> 7);
                        if (c.V1 != c.V0)
                        {
                            // T0 = 128 - S2, clamped to 0..128; S2 = 32 gives T0 = 96.
                            c.V0 = 128u;
                            c.T0 = c.V0 - c.S2;
                            if ((int)c.T0 < 0)
                            {
                                c.T0 = 0u;
                            }
                            c.V0 = (uint)((int)c.T0 < 129 ? 1 : 0);
                            c.S3 = c.SP + 64u;
                            if (c.V0 == 0u)
                            {
                                c.T0 = 128u;
                            }
                            c.A0 = c.S3;
                            c.S1 = c.S7 + 4u;
                            c.A1 = c.S1;
                            c.A2 = c.S6;
                            // S0 = T0 / 4 is subtracted from and added to the SP+88 value for the
                            // two calls; T0 = 96 with base 250 gives A3 = 226 and 274.
                            c.S0 = (uint)((int)c.T0 >> 2);
                            // The packed word puts T0 in bytes 0, 1 and 2 and sets 0x02000000, so
                            // T0 = 96 gives 0x02606060; it fills both words of the buffer at FP,
                            // the second stack argument.
                            c.V0 = c.T0 << 8;
                            c.V0 = c.T0 | c.V0;
                            c.V1 = c.T0 << 16;
                            c.V0 = c.V0 | c.V1;
                            c.V1 = 33554432u;
                            c.T2 = m.ReadU32(c.SP + 88u);
                            c.V0 = c.V0 | c.V1;
                            m.WriteU32(c.S4 - 18824u, c.V0);
                            // S4 = 1 is the third stack argument for these calls, where the later
                            // calls pass 0.
                            c.S4 = 1u;
                            m.WriteU32(c.FP + 4u, c.V0);
                            m.WriteU32(c.SP + 16u, c.S5);
                            m.WriteU32(c.SP + 20u, c.FP);
                            m.WriteU32(c.SP + 24u, c.S4);
                            c.A3 = c.T2 - c.S0;
                            c.RA = 2147813504u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                            c.A0 = c.S3;
                            c.A1 = c.S1;
                            c.T3 = m.ReadU32(c.SP + 88u);
                            c.A2 = c.S6;
                            m.WriteU32(c.SP + 16u, c.S5);
                            m.WriteU32(c.SP + 20u, c.FP);
                            m.WriteU32(c.SP + 24u, c.S4);
                            c.A3 = c.T3 + c.S0;
                            c.RA = 2147813540u;
                            RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                            c.T4 = 2149384192u;
                            c.V0 = m.ReadU32(c.T4 - 28512u);
                            c.V0 = (uint)(short)m.ReadU16(c.V0);
                            c.A0 = c.S3;
                            // A2 was reused for call arguments, so the flag is reached through the
                            // global pointer again; when set, the same pair runs around the SP+92
                            // value, still with the SP+64 record.
                            if (c.V0 != 0u)
                            {
                                c.A1 = c.S1;
                                c.T1 = m.ReadU32(c.SP + 92u);
                                c.A2 = c.S6;
                                m.WriteU32(c.SP + 16u, c.S5);
                                m.WriteU32(c.SP + 20u, c.FP);
                                m.WriteU32(c.SP + 24u, c.S4);
                                c.A3 = c.T1 - c.S0;
                                c.RA = 2147813600u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                                c.A0 = c.S3;
                                c.A1 = c.S1;
                                c.T2 = m.ReadU32(c.SP + 92u);
                                c.A2 = c.S6;
                                m.WriteU32(c.SP + 16u, c.S5);
                                m.WriteU32(c.SP + 20u, c.FP);
                                m.WriteU32(c.SP + 24u, c.S4);
                                c.A3 = c.T2 + c.S0;
                                c.RA = 2147813636u;
                                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                            }
                        }
                    }
                    // For the main call the buffer at FP gets S2 in bytes 0-2 of its first word,
                    // and S2/2 in bytes 0-1 plus S2 in byte 2 of its second; S2 = 100 gives
                    // 0x646464 and 0x643232.
                    c.A0 = c.SP + 64u;
                    c.S0 = c.S7 + 4u;
                    c.A1 = c.S0;
                    c.A2 = c.SP + 32u;
                    c.V0 = c.S2 << 8;
                    c.V0 = c.S2 | c.V0;
                    c.T0 = c.S2 << 16;
                    c.A3 = m.ReadU32(c.SP + 88u);
                    c.V0 = c.V0 | c.T0;
                    m.WriteU32(c.FP, c.V0);
                    c.V0 = (uint)((int)c.S2 >> 1);
                    c.V1 = c.V0 << 8;
                    c.V0 = c.V0 | c.V1;
                    c.V0 = c.V0 | c.T0;
                    m.WriteU32(c.FP + 4u, c.V0);
                    m.WriteU32(c.SP + 16u, c.S5);
                    m.WriteU32(c.SP + 20u, c.FP);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2147813712u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                    c.V0 = 2149384192u;
                    c.V0 = m.ReadU32(c.V0 - 28512u);
                    c.V0 = (uint)(short)m.ReadU16(c.V0);
                    c.A0 = c.SP + 72u;
                    // With the flag set, the SP+72 record is passed with the SP+92 value as A3.
                    if (c.V0 != 0u)
                    {
                        c.A1 = c.S0;
                        c.A3 = m.ReadU32(c.SP + 92u);
                        c.A2 = c.SP + 32u;
                        m.WriteU32(c.SP + 16u, c.S5);
                        m.WriteU32(c.SP + 20u, c.FP);
                        m.WriteU32(c.SP + 24u, 0u);
                        c.RA = 2147813768u;
                        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                    }
                }
                // The count is read again after the calls; for the last index, 2147925748 gets
                // global+1204, S7, the argument's halfword at +12 minus 70, and S5 - 16, then
                // 2147998276 gets S7 and 544.
                c.V0 = 2149384192u;
                c.A0 = m.ReadU32(c.V0 - 28512u);
                c.V0 = (uint)(short)m.ReadU16(c.A0 + 144u);
                c.T3 = m.ReadU32(c.SP + 144u);
                c.V0 = c.V0 - 1u;
                c.A0 = c.A0 + 1204u;
                if (c.T3 == c.V0)
                {
                    c.T4 = m.ReadU32(c.SP + 140u);
                    c.A1 = c.S7;
                    c.A2 = (uint)(short)m.ReadU16(c.T4 + 12u);
                    c.A3 = c.S5 - 16u;
                    c.A2 = c.A2 - 70u;
                    c.RA = 2147813824u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147925748u);
                    c.A0 = c.S7;
                    c.A1 = 544u;
                    c.RA = 2147813836u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
                }
                // T1 is reloaded because the calls above do not preserve it, and the +38 halfword
                // is read through it next.
                c.T1 = m.ReadU32(c.SP + 84u);
            }
            c.V0 = (uint)(short)m.ReadU16(c.T1 + 38u);
            c.V0 = (uint)((int)c.V0 < -1 ? 1 : 0);
            if (c.V0 != 0u)
            {
                c.A0 = c.T1;
                c.RA = 2147813872u;
                // The value returned by 2147929956 is kept in T0 and later multiplies the
                // 100/128-scaled S2, again shifted right by 7.
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147929956u);
                c.S1 = 2149384192u;
                c.T2 = m.ReadU32(c.SP + 144u);
                c.A1 = m.ReadU32(c.S1 - 28512u);
                c.V1 = c.T2 << 1;
                c.V1 = c.A1 + c.V1;
                c.A0 = c.T2 << 2;
                c.A2 = c.A1 + c.A0;
                c.V1 = (uint)(short)m.ReadU16(c.V1 + 104u);
                c.A0 = m.ReadU32(c.A2 + 24u);
                m.WriteU16(c.SP + 68u, (ushort)c.V1);
                m.WriteU32(c.SP + 64u, c.A0);
                c.V1 = (uint)(short)m.ReadU16(c.A1);
                c.T0 = c.V0;
                if (c.V1 != 0u)
                {
                    c.V1 = m.ReadU32(c.A2 + 64u);
                    c.V0 = uint.MaxValue;
                    m.WriteU16(c.SP + 76u, (ushort)c.V0);
                    m.WriteU32(c.SP + 72u, c.V1);
                }
                c.V0 = c.S2 << 1;
                c.V0 = c.V0 + c.S2;
                c.V0 = c.V0 << 3;
                c.V0 = c.V0 + c.S2;
                c.V0 = c.V0 << 2;
                c.S2 = (uint)((int)c.V0 >> 7);
                long fade = (long)(int)c.S2 * (long)(int)c.T0;
                c.LO = (uint)fade;
                c.HI = (uint)(fade >> 32);
                c.A0 = c.SP + 64u;
                c.S0 = c.S7 + 4u;
                c.A1 = c.S0;
                c.A3 = m.ReadU32(c.SP + 88u);
                c.A2 = c.SP + 32u;
                m.WriteU32(c.SP + 16u, c.S5);
                m.WriteU32(c.SP + 20u, c.FP);
                m.WriteU32(c.SP + 24u, 0u);
                // The first buffer word uses the product >> 7 and the second word's low two bytes
                // use product >> 8; a product of 12800 gives 100 and 50, as 0x646464 and 0x643232.
                c.V1 = c.LO;
                c.S2 = (uint)((int)c.V1 >> 7);
                c.V0 = c.S2 << 8;
                c.V0 = c.S2 | c.V0;
                c.T0 = c.S2 << 16;
                c.V0 = c.V0 | c.T0;
                c.V1 = (uint)((int)c.V1 >> 8);
                m.WriteU32(c.FP, c.V0);
                c.V0 = c.V1 << 8;
                c.V1 = c.V1 | c.V0;
                c.V1 = c.V1 | c.T0;
                m.WriteU32(c.FP + 4u, c.V1);
                c.RA = 2147814060u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                c.V0 = m.ReadU32(c.S1 - 28512u);
                c.V0 = (uint)(short)m.ReadU16(c.V0);
                c.A0 = c.SP + 72u;
                if (c.V0 != 0u)
                {
                    c.A1 = c.S0;
                    c.A3 = m.ReadU32(c.SP + 92u);
                    c.A2 = c.SP + 32u;
                    m.WriteU32(c.SP + 16u, c.S5);
                    m.WriteU32(c.SP + 20u, c.FP);
                    m.WriteU32(c.SP + 24u, 0u);
                    c.RA = 2147814112u;
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147782904u);
                }
                // Unlike the first path, this one calls 2147925748 and 2147998276 whatever the
                // index.
                c.A1 = c.S7;
                c.A3 = c.S5 - 16u;
                c.T1 = m.ReadU32(c.SP + 140u);
                c.A0 = m.ReadU32(c.S1 - 28512u);
                c.A2 = (uint)(short)m.ReadU16(c.T1 + 12u);
                c.A0 = c.A0 + 1204u;
                c.A2 = c.A2 - 70u;
                c.RA = 2147814144u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147925748u);
                c.A0 = c.S7;
                c.A1 = 544u;
                c.RA = 2147814156u;
                RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147998276u);
            }
        }
        else
        {
            // Among modes 5 and up, only 8 does anything, and it just sets the result to 1.
            c.V0 = (uint)((int)c.S0 < 5 ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 8u;
                c.T2 = 1u;
                if (c.S0 == c.V0)
                {
                    m.WriteU32(c.SP + 80u, c.T2);
                }
            }
            else
            {
                c.V0 = 1u;
                // A1 becomes 0x66666667; multiplying by it, taking HI >> 2 and subtracting the
                // sign bit divides a signed value by 10, truncating toward zero.
                c.A1 = 1717960704u;
                if (c.S0 == c.V0)
                {
                    // The count at +144 is incremented and stored back; (count + 1) as a signed
                    // 16-bit value divided by 10, capped at 4, becomes an index. Count 23 gives 24
                    // and index 2; 59 gives 60, then 6, capped to 4.
                    c.V1 = (uint)m.ReadU16(c.A2 + 144u);
                    c.A1 = c.A1 | 26215u;
                    c.V1 = c.V1 + 1u;
                    c.A0 = c.V1 << 16;
                    c.V0 = (uint)((int)c.A0 >> 16);
                    long quotient = (long)(int)c.V0 * (long)(int)c.A1;
                    c.LO = (uint)quotient;
                    c.HI = (uint)(quotient >> 32);
                    c.A0 = (uint)((int)c.A0 >> 31);
                    c.T1 = c.HI;
                    c.V0 = (uint)((int)c.T1 >> 2);
                    c.V0 = c.V0 - c.A0;
                    c.V0 = c.V0 << 16;
                    c.T0 = (uint)((int)c.V0 >> 16);
                    c.V0 = (uint)((int)c.T0 < 5 ? 1 : 0);
                    m.WriteU16(c.A2 + 144u, (ushort)c.V1);
                    if (c.V0 == 0u)
                    {
                        c.T0 = 4u;
                    }
                    c.V1 = 2147876864u;
                    c.V1 = c.V1 - 18592u;
                    // That index selects a halfword from the table at 2147876864 - 18592 (2 bytes
                    // each), written to offset 146 of the global structure and offset 28 of the
                    // structure at SP+84.
                    c.V0 = c.T0 << 1;
                    c.V0 = c.V0 + c.V1;
                    c.T3 = 2149384192u;
                    c.A0 = m.ReadU32(c.SP + 84u);
                    c.V0 = (uint)m.ReadU16(c.V0);
                    c.T2 = m.ReadU32(c.SP + 144u);
                    c.V1 = m.ReadU32(c.T3 - 28512u);
                    c.A1 = c.T2 - 2u;
                    m.WriteU16(c.A2 + 146u, (ushort)c.V0);
                    m.WriteU16(c.A0 + 28u, (ushort)c.V0);
                    c.V0 = 2147876864u;
                    // Clears offset 2 of the block whose halfwords at 0 and 2 are compared in mode
                    // 4.
                    m.WriteU16(c.V0 - 18622u, (ushort)0);
                    // Seven words (28 bytes) from 2147876864 - 18620 are copied to offsets
                    // 1204..1228 of the global structure, the area mode 4 passes to 2147925748.
                    c.T3 = c.V0 - 18620u;
                    c.T4 = m.ReadU32(c.T3);
                    c.T1 = m.ReadU32(c.T3 + 4u);
                    c.T2 = m.ReadU32(c.T3 + 8u);
                    m.WriteU32(c.A2 + 1204u, c.T4);
                    m.WriteU32(c.A2 + 1208u, c.T1);
                    m.WriteU32(c.A2 + 1212u, c.T2);
                    c.T4 = m.ReadU32(c.T3 + 12u);
                    c.T1 = m.ReadU32(c.T3 + 16u);
                    c.T2 = m.ReadU32(c.T3 + 20u);
                    m.WriteU32(c.A2 + 1216u, c.T4);
                    m.WriteU32(c.A2 + 1220u, c.T1);
                    m.WriteU32(c.A2 + 1224u, c.T2);
                    c.T4 = m.ReadU32(c.T3 + 24u);
                    m.WriteU32(c.A2 + 1228u, c.T4);
                    // V1 holds the global pointer loaded again; this clear has to follow the copy,
                    // or the seventh copied word would overwrite it.
                    m.WriteU16(c.V1 + 1228u, (ushort)0);
                    c.RA = 2147813192u;
                    // A0 is the structure from SP+84 and A1 is the index minus 2.
                    RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147931136u);
                }
            }
        }

        // V0 is 1 only after mode 8, otherwise 0.
        c.V0 = m.ReadU32(c.SP + 80u);
        c.RA = m.ReadU32(c.SP + 132u);
        c.FP = m.ReadU32(c.SP + 128u);
        c.S7 = m.ReadU32(c.SP + 124u);
        c.S6 = m.ReadU32(c.SP + 120u);
        c.S5 = m.ReadU32(c.SP + 116u);
        c.S4 = m.ReadU32(c.SP + 112u);
        c.S3 = m.ReadU32(c.SP + 108u);
        c.S2 = m.ReadU32(c.SP + 104u);
        c.S1 = m.ReadU32(c.SP + 100u);
        c.S0 = m.ReadU32(c.SP + 96u);
        c.SP = c.SP + 136u;
    }

    /// <summary>
    /// Sets fields from offset 148 of the global structure and copies into it a word chosen from a
    /// table at 2148204544 - 27392, with entries 2880 bytes apart, indexed by A0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80050B4C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        c.A3 = m.ReadU32(2149384192u - 28512u);
        c.A1 = 2148204544u - 27392u;
        // V1 = 3*A0, then (V1*16 - V1)*64 = 2880*A0; A0 = 2 starts the entry 5760 bytes in, and
        // the word read is at offset 2560 of it.
        c.V1 = (c.A0 << 1) + c.A0;
        m.WriteU32(c.SP + 16u, c.RA);
        c.A2 = c.A3 + 148u;
        // Bytes +157 and +156 become 64 and 1, halfwords +148 and +150 become 32727 and 9, and
        // word +152 gets the table word.
        m.WriteU8(c.A2 + 9u, (byte)64u);
        m.WriteU8(c.A2 + 8u, (byte)1u);
        m.WriteU16(c.A3 + 148u, (ushort)32727u);
        m.WriteU16(c.A2 + 2u, (ushort)9u);
        c.V0 = ((c.V1 << 4) - c.V1) << 6;
        c.A1 = c.A1 + c.V0;
        c.A0 = c.A3 + 160u;
        c.V0 = m.ReadU32(c.A1 + 2560u);
        c.A1 = 393216u;
        m.WriteU32(c.A2 + 4u, c.V0);
        c.RA = 2147814324u;
        // The call receives global+160 in A0 and 393216 (0x60000) in A1.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147926644u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }

    /// <summary>
    /// Puts the structure in A0 into its starting state, fixed values into word 0 and offsets
    /// 160..218, then replaces the halfwords at 174 and 172 with values derived from callee
    /// results.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80050BC4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A0;
        // 4063232 | 15934 is 0x3E3E3E, one byte value in three positions, stored at offset 216.
        c.V1 = 4063232u | 15934u;
        c.A0 = 0u;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU8(c.S0 + 212u, (byte)1u);
        // Offsets 172 and 174 get 94 and 5376 here but are overwritten at the end.
        m.WriteU16(c.S0 + 172u, (ushort)94u);
        m.WriteU16(c.S0 + 174u, (ushort)5376u);
        m.WriteU32(c.S0 + 168u, 524288u);
        m.WriteU16(c.S0 + 196u, (ushort)352u);
        m.WriteU16(c.S0 + 198u, (ushort)300u);
        // This constant and the one at offset 206 truncate to the signed halfwords -176 and -52.
        m.WriteU16(c.S0 + 200u, unchecked((ushort)4294967120u));
        m.WriteU16(c.S0 + 202u, (ushort)176u);
        m.WriteU16(c.S0 + 204u, (ushort)133u);
        m.WriteU16(c.S0 + 206u, unchecked((ushort)4294967244u));
        m.WriteU16(c.S0 + 208u, (ushort)400u);
        c.V0 = 32767u;
        m.WriteU8(c.S0 + 213u, (byte)0);
        m.WriteU32(c.S0 + 216u, c.V1);
        m.WriteU16(c.S0 + 176u, (ushort)0);
        m.WriteU32(c.S0 + 180u, 0u);
        m.WriteU32(c.S0 + 184u, 0u);
        m.WriteU32(c.S0 + 188u, 0u);
        m.WriteU32(c.S0 + 164u, 0u);
        m.WriteU32(c.S0 + 160u, 0u);
        m.WriteU16(c.S0 + 192u, (ushort)0);
        m.WriteU16(c.S0 + 194u, (ushort)0);
        m.WriteU16(c.S0 + 210u, (ushort)c.V0);
        m.WriteU32(c.S0, 0u);
        c.RA = 2147814516u;
        // The result of 2147996220, called with A0 = 0, goes in the local word at SP+16, whose
        // address is passed to each of the four 2148023008 calls, so any change the callee makes
        // there carries into the next call.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2147996220u);
        c.S1 = c.SP + 16u;
        c.A0 = c.S1;
        m.WriteU32(c.SP + 16u, c.V0);
        c.RA = 2147814532u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
        c.A0 = c.S1;
        // The first result is masked to 12 bits, 0..4095, for offset 174.
        c.V0 = c.V0 & 4095u;
        m.WriteU16(c.S0 + 174u, (ushort)c.V0);
        c.RA = 2147814548u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
        c.A0 = c.S1;
        c.RA = 2147814556u;
        // Results of the second and third calls are discarded.
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
        c.A0 = c.S1;
        c.RA = 2147814564u;
        RecompOne.Runtime.Dispatch.Dispatcher.Call(c, m, 2148023008u);
        // The fourth result is cut to 0..127 and raised by 80, giving 80..207 at offset 172.
        c.V0 = (c.V0 & 127u) + 80u;
        m.WriteU16(c.S0 + 172u, (ushort)c.V0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }

    /// <summary>
    /// Updates the fields at offsets 168 and 174 that func_80050BC4 sets; it calls nothing and uses
    /// no frame.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80050CC4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V0 = (uint)m.ReadU16(c.A0 + 174u);
        // Adds 12 to the halfword at 174 and wraps within 14 bits, so 16380 becomes 8.
        c.V0 = (c.V0 + 12u) & 16383u;
        m.WriteU16(c.A0 + 174u, (ushort)c.V0);
        // Signed compare: only A1 above 64400 adds 32768 to the word at 168, and 64400 itself does
        // not.
        c.V0 = (uint)(64400 < (int)c.A1 ? 1 : 0);
        c.V1 = 32768u;
        if (c.V0 != 0u)
        {
            c.V0 = m.ReadU32(c.A0 + 168u) + c.V1;
            m.WriteU32(c.A0 + 168u, c.V0);
        }
    }
}
