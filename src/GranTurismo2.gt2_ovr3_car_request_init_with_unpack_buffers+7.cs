/*
 * Manages a car load request record in emulated memory across several steps. Init fills the
 * record's header and copies six words of buffer data. The begin-loading routine picks the part
 * ids and sets stage byte 16 to 1, and the two setup routines fill the record's blocks at +400 and
 * +532 from a fixed table or from calls. The per-tick step then walks byte 16 through issue and
 * poll stages until the request finishes, and cancel stops it. Every method takes the CPU context
 * and memory, passes arguments in A0–A3 and gets results in V0. Each keeps RA and the S registers
 * in a frame cut from c.SP and restores them on exit. The shared object given to the step as A1
 * has a busy byte at +550; Begin takes it only while it is clear, byte 28 marks the owner, and
 * cancel sets byte 29 so the next step releases it.
 */
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Interrupts;
using GT2Port.Multiplayer;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Fills the request record at A0: the low 16 bits of A3 go to +0, the low byte of A2 to +12
    /// and the low 16 bits of the fifth argument to +2. Six words from A1 go to +64..+87. It then
    /// zeroes the status bytes and the u16 id at +4, and calls 2147576532 with the area at +88 and
    /// 655360.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_car_request_init_with_unpack_buffers(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        // The fifth argument sits in the caller's frame; once the 24-byte frame is subtracted,
        // SP+40 here is the caller's SP+16.
        c.V0 = m.ReadU32(c.SP + 40u);
        m.WriteU32(c.SP + 16u, c.RA);
        m.WriteU16(c.A0, (ushort)c.A3);
        m.WriteU8(c.A0 + 12u, (byte)c.A2);
        m.WriteU16(c.A0 + 2u, (ushort)c.V0);
        // These six source words land at +64..+87. The step routine later passes the words at +72,
        // +76 and +80 (source words 2, 3 and 4) to its three issue calls.
        c.V1 = m.ReadU32(c.A1);
        c.T0 = m.ReadU32(c.A1 + 4u);
        c.T1 = m.ReadU32(c.A1 + 8u);
        c.T2 = m.ReadU32(c.A1 + 12u);
        m.WriteU32(c.A0 + 64u, c.V1);
        m.WriteU32(c.A0 + 68u, c.T0);
        m.WriteU32(c.A0 + 72u, c.T1);
        m.WriteU32(c.A0 + 76u, c.T2);
        c.V1 = m.ReadU32(c.A1 + 16u);
        c.T0 = m.ReadU32(c.A1 + 20u);
        m.WriteU32(c.A0 + 80u, c.V1);
        m.WriteU32(c.A0 + 84u, c.T0);
        // Clears the flags that the step and cancel routines test. Byte 16 is the stage byte, and
        // at 0 the step routine does nothing but store 0 back.
        m.WriteU8(c.A0 + 14u, (byte)0);
        m.WriteU8(c.A0 + 15u, (byte)0);
        m.WriteU8(c.A0 + 16u, (byte)0);
        m.WriteU8(c.A0 + 24u, (byte)0);
        m.WriteU8(c.A0 + 25u, (byte)0);
        m.WriteU8(c.A0 + 28u, (byte)0);
        m.WriteU8(c.A0 + 29u, (byte)0);
        m.WriteU16(c.A0 + 4u, (ushort)0);
        m.WriteU8(c.A0 + 33u, (byte)0);
        m.WriteU8(c.A0 + 13u, (byte)0);
        // A0 moves past the header to +88 for the final call. RA is loaded before Dispatcher.Call,
        // as before every call here, and is reloaded from the frame afterwards.
        c.A0 = c.A0 + 88u;
        c.A1 = 655360u;
        c.RA = 2147574448u;
        Dispatcher.Call(c, m, 2147576532u);
        c.RA = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Starts a load for the record in A0 with the value in A2. A2 goes to 2147866960, whose V0
    /// points to a structure whose u16 at +4 becomes the record's id. In between, 2147575272 runs
    /// on the record with A1. Words +40 and +48 get 2147866524 of the id and of id+1, the progress
    /// words 36/44/52 and word 56 are zeroed, byte 16 becomes 1 and byte 17 becomes 0.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_car_request_begin_loading_car_by_packed_id(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 16u, c.S0);
        // Arguments are parked in S registers because the calls below reuse A0–A2 and V0.
        c.S0 = c.A0;
        m.WriteU32(c.SP + 24u, c.S2);
        c.S2 = c.A1;
        m.WriteU32(c.SP + 28u, c.S3);
        c.S3 = c.A2;
        c.A0 = c.S3;
        m.WriteU32(c.SP + 32u, c.RA);
        m.WriteU32(c.SP + 20u, c.S1);
        c.RA = 2147574508u;
        Dispatcher.Call(c, m, 2147866960u);
        c.A0 = c.S0;
        c.S1 = c.V0;
        c.A1 = c.S2;
        c.RA = 2147574524u;
        Dispatcher.Call(c, m, 2147575272u);
        // The id is read through S1, the pointer the first call returned, only after the second
        // call has run.
        c.V0 = (uint)m.ReadU16(c.S1 + 4u);
        m.WriteU32(c.S0 + 8u, c.S3);
        m.WriteU8(c.S0 + 30u, (byte)0);
        m.WriteU8(c.S0 + 31u, (byte)0);
        m.WriteU8(c.S0 + 32u, (byte)0);
        m.WriteU32(c.S0 + 36u, 0u);
        m.WriteU32(c.S0 + 44u, 0u);
        m.WriteU32(c.S0 + 52u, 0u);
        m.WriteU16(c.S0 + 4u, (ushort)c.V0);
        // Only the u16 is stored, so the value is masked. id+1 below is formed from the reloaded
        // u16, so id 0xFFFF asks for 0x10000 and does not wrap to 0.
        c.A0 = c.V0 & 65535u;
        c.RA = 2147574568u;
        Dispatcher.Call(c, m, 2147866524u);
        c.A0 = (uint)m.ReadU16(c.S0 + 4u);
        m.WriteU32(c.S0 + 40u, c.V0);
        c.A0 = c.A0 + 1u;
        c.RA = 2147574584u;
        Dispatcher.Call(c, m, 2147866524u);
        m.WriteU32(c.S0 + 48u, c.V0);
        // Byte 17 = 0 means the second part's successful poll releases the busy byte and sets byte
        // 16 to 8 without a third part.
        c.V0 = 1u;
        m.WriteU32(c.S0 + 56u, 0u);
        m.WriteU8(c.S0 + 16u, (byte)c.V0);
        m.WriteU8(c.S0 + 17u, (byte)0);
        c.RA = m.ReadU32(c.SP + 32u);
        c.S3 = m.ReadU32(c.SP + 28u);
        c.S2 = m.ReadU32(c.SP + 24u);
        c.S1 = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Sets up a record from a fixed table. A2 picks a 16424-byte block and A3 picks a 164-byte
    /// entry in it. The entry's word +140 goes to 2147574464 (with the record and A1) and to
    /// 2147879916, whose list is searched for the entry's word +4 to set byte 13. 132 bytes of the
    /// entry are copied to record+400 and its u16 fields at +148..+153 are unpacked. When the
    /// entry's word +8 has bits outside 8–12, byte 17 and words +20 and +56 are filled for a third
    /// part.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_80016368(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 56u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A3;
        // The block address is base + A2*16424 + 15476, where base is 2149384192 − 26400. The
        // shifts build the product: (512+1)·4+1 = 2053, and ·8 gives 16424. For A2=1 the block
        // starts at base+31900.
        c.V1 = 2149384192u;
        c.V1 = c.V1 - 26400u;
        c.V0 = c.A2 << 9;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + c.A2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + 15476u;
        m.WriteU32(c.SP + 40u, c.S4);
        c.S4 = c.V0 + c.V1;
        // The entry address is block + A3*164 + 4, since (4+1)·8+1 = 41 and ·4 gives 164. For A3=2
        // that is block+332. The same sum is rebuilt twice below because V0 and V1 are reused in
        // between.
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 4u;
        c.V0 = c.S4 + c.V0;
        m.WriteU32(c.SP + 48u, c.RA);
        m.WriteU32(c.SP + 44u, c.S5);
        m.WriteU32(c.SP + 36u, c.S3);
        m.WriteU32(c.SP + 24u, c.S0);
        // S0 takes entry word +140, S3 takes entry word +4 (the value searched for in the list)
        // and S5 takes entry word +8 (the flags tested at the end).
        c.S0 = m.ReadU32(c.V0 + 140u);
        c.S3 = m.ReadU32(c.V0 + 4u);
        c.S5 = m.ReadU32(c.V0 + 8u);
        c.A2 = c.S0;
        c.RA = 2147574756u;
        Dispatcher.Call(c, m, 2147574464u);
        c.A0 = c.S0;
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 20u;
        // Byte 13 starts at 0, and 0 is what remains if the count is zero or negative or nothing
        // matches.
        m.WriteU8(c.S1 + 13u, (byte)0);
        c.RA = 2147574776u;
        // 2147879916 returns a count in V0 and leaves a list pointer at SP+20. SP+16 is also
        // passed but is not read here.
        Dispatcher.Call(c, m, 2147879916u);
        c.A0 = c.V0;
        if ((int)c.A0 <= 0)
        {
            c.V1 = 0u;
        }
        else
        {
            c.V1 = 0u;
            // Scans every element without stopping early, so byte 13 ends at the last index whose
            // byte equals S3. Bytes are sign-extended, so 0xFF matches S3 = 0xFFFFFFFF but not S3
            // = 255.
            while (true)
            {
                c.V0 = m.ReadU32(c.SP + 20u);
                c.V0 = c.V0 + c.V1;
                c.V0 = (uint)(sbyte)m.ReadU8(c.V0);
                if (c.V0 == c.S3)
                {
                    m.WriteU8(c.S1 + 13u, (byte)c.V1);
                }
                c.V1 = c.V1 + 1u;
                c.V0 = (uint)((int)c.V1 < (int)c.A0 ? 1 : 0);
                if (c.V0 == 0u)
                {
                    break;
                }
                // Irq.Poll runs between passes but not after the last one, as in the copy loop
                // below.
                Irq.Poll(c, m);
            }
        }
        // Copies entry+8..+135 to record+400..+527, sixteen bytes per pass over eight passes. The
        // loop exits when the source reaches entry+136 and before A0 is advanced, which is why A0
        // gets +16 after it.
        c.A0 = c.S1 + 400u;
        c.V0 = c.S2 << 2;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 3;
        c.V0 = c.V0 + c.S2;
        c.V0 = c.V0 << 2;
        c.V0 = c.V0 + 4u;
        c.V0 = c.S4 + c.V0;
        c.V1 = c.V0 + 8u;
        c.V0 = c.V0 + 136u;
        while (true)
        {
            c.T0 = m.ReadU32(c.V1);
            c.T1 = m.ReadU32(c.V1 + 4u);
            c.T2 = m.ReadU32(c.V1 + 8u);
            c.T3 = m.ReadU32(c.V1 + 12u);
            m.WriteU32(c.A0, c.T0);
            m.WriteU32(c.A0 + 4u, c.T1);
            m.WriteU32(c.A0 + 8u, c.T2);
            m.WriteU32(c.A0 + 12u, c.T3);
            c.V1 = c.V1 + 16u;
            if (c.V1 == c.V0)
            {
                break;
            }
            c.A0 = c.A0 + 16u;
            Irq.Poll(c, m);
        }
        // One more word from entry+136 goes to record+528, so the 132 copied bytes end just before
        // record+532.
        c.A0 = c.A0 + 16u;
        c.V0 = 2u;
        c.T0 = m.ReadU32(c.V1);
        m.WriteU32(c.A0, c.T0);
        c.V1 = c.S2 << 2;
        c.V1 = c.V1 + c.S2;
        c.V1 = c.V1 << 3;
        c.V1 = c.V1 + c.S2;
        c.V1 = c.V1 << 2;
        c.V1 = c.V1 + 4u;
        c.V1 = c.S4 + c.V1;
        // Byte 1092 defaults to 2, and the flags branch at the end may overwrite it.
        m.WriteU16(c.S1 + 1092u, (ushort)c.V0);
        // The u16 at entry+148 is split: its top 3 bits go to byte +670 and its low 13 bits to u16
        // +622. For example, 0xA123 gives 5 and 0x0123.
        c.V0 = (uint)m.ReadU16(c.V1 + 148u);
        c.V0 = c.V0 >> 13;
        m.WriteU8(c.S1 + 670u, (byte)c.V0);
        c.V0 = (uint)m.ReadU16(c.V1 + 148u);
        m.WriteU16(c.S1 + 982u, (ushort)0);
        c.V0 = c.V0 & 8191u;
        m.WriteU16(c.S1 + 622u, (ushort)c.V0);
        // Only the low 14 bits of entry u16 +152 are kept, at +980; entry u16 +150 goes whole to
        // +984. Both +982 and +986 are cleared.
        c.V0 = (uint)m.ReadU16(c.V1 + 152u);
        m.WriteU16(c.S1 + 986u, (ushort)0);
        c.V0 = c.V0 & 16383u;
        m.WriteU16(c.S1 + 980u, (ushort)c.V0);
        c.V0 = (uint)m.ReadU16(c.V1 + 150u);
        // Word 1088 = 0 keeps the Begin stage from calling 2147965232 on +532 and +980;
        // func_8001654C sets it to 1 instead.
        m.WriteU32(c.S1 + 1088u, 0u);
        m.WriteU16(c.S1 + 984u, (ushort)c.V0);
        // 4294959359 is the mask with bits 8–12 clear. Those bits feed byte 1092, and any other
        // set bit enables a third part. For example, 0x300 masks to 0, so there is no third part
        // and 1092 stays 2. 0x10400 masks to 0x10000, so byte 17 becomes 1 and 1092 becomes 4.
        c.V0 = 4294959359u;
        c.A0 = c.S5 & c.V0;
        if (c.A0 == 0u)
        {
            c.V0 = 1u;
        }
        else
        {
            c.V0 = 1u;
            m.WriteU8(c.S1 + 17u, (byte)c.V0);
            c.RA = 2147575052u;
            // The masked flags go to 2147880308. Its result is stored at +20 as the id the third
            // issue and poll stages use, and 2147866524 of it fills +56, as +40 and +48 are filled
            // for the first two parts.
            Dispatcher.Call(c, m, 2147880308u);
            c.A0 = c.V0;
            m.WriteU32(c.S1 + 20u, c.A0);
            c.RA = 2147575064u;
            Dispatcher.Call(c, m, 2147866524u);
            m.WriteU32(c.S1 + 56u, c.V0);
            c.V0 = c.S5 & 7936u;
            c.V0 = c.V0 >> 8;
            m.WriteU16(c.S1 + 1092u, (ushort)c.V0);
        }
        c.RA = m.ReadU32(c.SP + 48u);
        c.S5 = m.ReadU32(c.SP + 44u);
        c.S4 = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 56u;
    }
    /// <summary>
    /// Sets up a record through calls rather than the table. A2 goes to 2147879204, whose result is
    /// passed to 2147574464 (with the record and A1) and to 2147879916 to get a count. Byte 13 gets
    /// A3 modulo that count. The same result and record+400 go to 2147969364, then record+400 and
    /// record+532 go to 2147971500. The method ends with byte 1092 = 2 and word 1088 = 1.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_8001654C(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 40u;
        m.WriteU32(c.SP + 32u, c.S2);
        c.S2 = c.A0;
        m.WriteU32(c.SP + 24u, c.S0);
        c.S0 = c.A1;
        c.A0 = c.A2;
        m.WriteU32(c.SP + 28u, c.S1);
        m.WriteU32(c.SP + 36u, c.RA);
        c.S1 = c.A3;
        c.RA = 2147575156u;
        Dispatcher.Call(c, m, 2147879204u);
        c.A0 = c.S2;
        c.A1 = c.S0;
        c.S0 = c.V0;
        c.A2 = c.S0;
        c.RA = 2147575176u;
        Dispatcher.Call(c, m, 2147574464u);
        c.A0 = c.S0;
        c.A1 = c.SP + 16u;
        c.A2 = c.SP + 20u;
        c.RA = 2147575192u;
        Dispatcher.Call(c, m, 2147879916u);
        // C# throws on a zero divisor and on int.MinValue / −1, so the division is guarded, and
        // the second case takes the wrapped quotient with remainder 0. HI holds the remainder,
        // which keeps the sign of the dividend: A3=7 with count 3 gives 1, and A3=−1 gives −1,
        // stored as byte 0xFF.
        if (c.V0 != 0u)
        {
            if (c.S1 == 2147483648u && c.V0 == uint.MaxValue)
            {
                c.LO = 2147483648u;
                c.HI = 0u;
            }
            else
            {
                c.LO = (uint)((int)c.S1 / (int)c.V0);
                c.HI = (uint)((int)c.S1 % (int)c.V0);
            }
        }
        c.V0 = c.HI;
        c.A0 = c.S0;
        c.S0 = c.S2 + 400u;
        c.A1 = c.S0;
        m.WriteU8(c.S2 + 13u, (byte)c.V0);
        c.RA = 2147575220u;
        Dispatcher.Call(c, m, 2147969364u);
        c.A0 = c.S0;
        c.A1 = c.S2 + 532u;
        c.RA = 2147575232u;
        Dispatcher.Call(c, m, 2147971500u);
        // Word 1088 = 1 makes the Begin stage call 2147965232 with +532 and +980 while byte 15 is
        // 0.
        c.V0 = 2u;
        m.WriteU16(c.S2 + 1092u, (ushort)c.V0);
        c.V0 = 1u;
        m.WriteU32(c.S2 + 1088u, c.V0);
        c.RA = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 40u;
    }
    /// <summary>
    /// Stops a request. It clears byte 14, byte 15 (so the Begin stage repeats its byte-15 work),
    /// byte 16 (stage idle) and byte 25. If byte 24 is set, 2147571580 runs with the second
    /// argument. If byte 28 shows the record owns the busy byte, it only sets byte 29, and the next
    /// step call frees the byte.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_car_request_cancel_in_flight_load(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.SP = c.SP - 24u;
        m.WriteU32(c.SP + 16u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 20u, c.RA);
        // A1 is moved to A0 before the branch so it is ready as the argument to 2147571580.
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 24u);
        c.A0 = c.A1;
        m.WriteU8(c.S0 + 14u, (byte)0);
        if (c.V0 == 0u)
        {
            m.WriteU8(c.S0 + 15u, (byte)0);
        }
        else
        {
            m.WriteU8(c.S0 + 15u, (byte)0);
            c.RA = 2147575316u;
            Dispatcher.Call(c, m, 2147571580u);
        }
        c.V0 = (uint)(sbyte)m.ReadU8(c.S0 + 28u);
        if (c.V0 == 0u)
        {
            m.WriteU8(c.S0 + 25u, (byte)0);
        }
        else
        {
            m.WriteU8(c.S0 + 25u, (byte)0);
            c.V0 = 1u;
            m.WriteU8(c.S0 + 29u, (byte)c.V0);
        }
        m.WriteU8(c.S0 + 16u, (byte)0);
        c.RA = m.ReadU32(c.SP + 20u);
        c.S0 = m.ReadU32(c.SP + 16u);
        c.SP = c.SP + 24u;
    }
    /// <summary>
    /// Runs the CarLoad.Ticking pre-hook first. When PreHook.Run returns false, the step body is
    /// skipped for this call.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_car_request_advance_one_load_step(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        if (!RecompOne.Runtime.Context.PreHook.Run(GT2Port.Multiplayer.CarLoad.Ticking, c, m))
        {
            return;
        }
        gt2_ovr3_car_request_advance_one_load_step_Impl(c, m);
    }
    /// <summary>
    /// Advances one request (A0) by one tick. A1 is the shared object: its byte +550 is the busy
    /// flag, and the address +548 is passed to every issue and poll call. Byte 16 holds the stage,
    /// and values 1..8 select one of eight addresses in a table at 2147614720 + 28840. The stage
    /// blocks below run in order, and one may set stage to a later one that then runs in the same
    /// call, so the order of the blocks matters.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_car_request_advance_one_load_step_Impl(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        // The first nine names match table targets. StageAdvance, StageReset and StageDone are
        // local outcomes: add one to byte 16, set it to 0, or leave it as it is.
        const int StageUnknown = -1;
        const int StageBegin = 0;
        const int StageIssueFirst = 1;
        const int StagePollFirst = 2;
        const int StageIssueSecond = 3;
        const int StagePollSecond = 4;
        const int StageIssueThird = 5;
        const int StagePollThird = 6;
        const int StageFinish = 7;
        const int StageAdvance = 8;
        const int StageReset = 9;
        const int StageDone = 10;

        c.SP = c.SP - 48u;
        m.WriteU32(c.SP + 28u, c.S1);
        c.S1 = c.A0;
        m.WriteU32(c.SP + 36u, c.S3);
        c.S3 = c.A1;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU32(c.SP + 32u, c.S2);
        m.WriteU32(c.SP + 24u, c.S0);
        // Bytes 28 and 29 both set means a cancel arrived while this record owned the busy byte.
        // This call only clears +548..+550 and both flags and leaves the stage for the next call.
        c.V0 = (uint)m.ReadU8(c.S1 + 28u);
        c.V1 = (uint)m.ReadU8(c.S1 + 29u);
        c.V0 = c.V0 & c.V1;
        if (c.V0 != 0u)
        {
            c.S2 = c.S3 + 548u;
            m.WriteU8(c.S3 + 548u, (byte)0);
            m.WriteU8(c.S2 + 1u, (byte)0);
            m.WriteU8(c.S1 + 29u, (byte)0);
            m.WriteU8(c.S3 + 550u, (byte)0);
            m.WriteU8(c.S1 + 28u, (byte)0);
        }
        else
        {
            c.S2 = c.S3 + 548u;
            // Byte 25 set means registration is pending. 2147571536 is tried with the shared
            // object, the address 2147549184 + 23220 and the record. A nonzero result sets byte
            // 24, clears byte 25 and zeroes word 60; a zero result leaves byte 25 set, so the next
            // call tries again.
            c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 25u);
            if (c.V0 == 0u)
            {
                c.A0 = c.S3;
            }
            else
            {
                c.A0 = c.S3;
                c.A1 = 2147549184u;
                c.A1 = c.A1 + 23220u;
                c.A2 = c.S1;
                c.RA = 2147575472u;
                Dispatcher.Call(c, m, 2147571536u);
                if (c.V0 == 0u)
                {
                    c.V0 = 1u;
                }
                else
                {
                    c.V0 = 1u;
                    m.WriteU8(c.S1 + 24u, (byte)c.V0);
                    m.WriteU8(c.S1 + 25u, (byte)0);
                    m.WriteU32(c.S1 + 60u, 0u);
                }
            }
            // The stage index is byte 16 − 1 as a signed byte, compared unsigned against 8. Byte 0
            // gives −1 (0xFFFFFFFF) and byte 200 gives −57; both fail the test and 0 is stored.
            // Bytes 1..8 give indices 0..7, each a 4-byte table slot.
            c.V0 = (uint)m.ReadU8(c.S1 + 16u);
            c.V0 = c.V0 - 1u;
            c.V0 = c.V0 << 24;
            c.V1 = (uint)((int)c.V0 >> 24);
            c.V0 = (uint)(c.V1 < 8u ? 1 : 0);
            if (c.V0 == 0u)
            {
                c.V0 = 2147614720u;
                m.WriteU8(c.S1 + 16u, (byte)0);
            }
            else
            {
                c.V0 = 2147614720u;
                c.V0 = c.V0 + 28840u;
                c.V1 = c.V1 << 2;
                c.V1 = c.V1 + c.V0;
                c.V0 = m.ReadU32(c.V1);
                int stage = c.V0 switch
                {
                    2147575552u => StageBegin,
                    2147575652u => StageIssueFirst,
                    2147575728u => StagePollFirst,
                    2147575836u => StageIssueSecond,
                    2147575916u => StagePollSecond,
                    2147576056u => StageIssueThird,
                    2147576132u => StagePollThird,
                    2147576256u => StageFinish,
                    _ => StageUnknown
                };
                if (stage == StageUnknown)
                {
                    Dispatcher.Call(c, m, c.V0);
                    return;
                }

                if (stage == StageBegin)
                {
                    // Byte 15 guards work done once per start. While it is 0 and word 1088 is set,
                    // 2147965232 runs on +532 and +980, and both paths then set byte 15 to 1.
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 15u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = m.ReadU32(c.S1 + 1088u);
                        if (c.V0 == 0u)
                        {
                            c.A0 = c.S1 + 532u;
                        }
                        else
                        {
                            c.A0 = c.S1 + 532u;
                            c.A1 = c.S1 + 980u;
                            c.RA = 2147575592u;
                            Dispatcher.Call(c, m, 2147965232u);
                        }
                    }
                    // A pending release (byte 29) or a busy byte owned by another record (+550)
                    // ends the call with byte 16 unchanged, so this stage runs again next tick.
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 29u);
                    c.V1 = 1u;
                    if (c.V0 != 0u)
                    {
                        m.WriteU8(c.S1 + 15u, (byte)c.V1);
                        stage = StageDone;
                    }
                    else
                    {
                        m.WriteU8(c.S1 + 15u, (byte)c.V1);
                        c.V0 = (uint)(sbyte)m.ReadU8(c.S3 + 550u);
                        if (c.V0 != 0u)
                        {
                            stage = StageDone;
                        }
                        else
                        {
                            // Takes the busy byte, marks this record as owner (byte 28), requests
                            // registration (byte 25) and clears bytes 26 and 27 before advancing.
                            m.WriteU8(c.S3 + 550u, (byte)c.V1);
                            c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                            m.WriteU8(c.S1 + 28u, (byte)c.V1);
                            m.WriteU8(c.S1 + 25u, (byte)c.V1);
                            m.WriteU8(c.S1 + 26u, (byte)0);
                            m.WriteU8(c.S1 + 27u, (byte)0);
                            stage = StageAdvance;
                        }
                    }
                }

                if (stage == StageIssueFirst)
                {
                    // Each issue step calls 2147571776 with the shared +548 and a word from the
                    // init block (+72, +76 or +80). It also passes an address, the global word at
                    // 2149384192 − 27672 plus 2147866444 of the id, and 2147866524 of the id. A
                    // zero result retries next tick; otherwise byte 16 rises by one and the
                    // matching poll runs at once.
                    c.A0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.RA = 2147575664u;
                    Dispatcher.Call(c, m, 2147866444u);
                    c.V1 = 2149384192u;
                    c.V1 = m.ReadU32(c.V1 - 27672u);
                    c.A0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.S0 = c.V1 + c.V0;
                    c.RA = 2147575684u;
                    Dispatcher.Call(c, m, 2147866524u);
                    c.A0 = c.S2;
                    c.A2 = c.S0;
                    c.A1 = m.ReadU32(c.S1 + 72u);
                    c.A3 = c.V0;
                    c.RA = 2147575704u;
                    Dispatcher.Call(c, m, 2147571776u);
                    if (c.V0 == 0u)
                    {
                        stage = StageDone;
                    }
                    else
                    {
                        c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                        c.V0 = c.V0 + 1u;
                        m.WriteU8(c.S1 + 16u, (byte)c.V0);
                        stage = StagePollFirst;
                    }
                }

                if (stage == StagePollFirst)
                {
                    // 2147572064 returns a status and writes a signed remaining count at SP+16.
                    // Progress is 2147866524(id) minus the remaining count, stored at +36, or 0
                    // when the count is negative. For example, 0x8000 − 0x2000 gives 0x6000.
                    c.A0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.RA = 2147575740u;
                    Dispatcher.Call(c, m, 2147866524u);
                    c.S0 = c.V0;
                    c.A0 = c.S2;
                    c.A1 = c.SP + 16u;
                    c.RA = 2147575756u;
                    Dispatcher.Call(c, m, 2147572064u);
                    c.A0 = m.ReadU32(c.SP + 16u);
                    if ((int)c.A0 >= 0)
                    {
                        c.V1 = c.V0;
                        c.V0 = c.S0 - c.A0;
                        m.WriteU32(c.S1 + 36u, c.V0);
                    }
                    else
                    {
                        c.V1 = c.V0;
                        m.WriteU32(c.S1 + 36u, 0u);
                    }
                    // Status 0 writes 2 to byte 16, and status 2 sets byte 30 and adds one to byte
                    // 16. Any other status leaves byte 16 unchanged, so this poll repeats next
                    // tick.
                    if (c.V1 == 0u)
                    {
                        c.V0 = 2u;
                        m.WriteU8(c.S1 + 16u, (byte)c.V0);
                        stage = StageDone;
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V1 = 1u;
                            c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                            m.WriteU8(c.S1 + 30u, (byte)c.V1);
                            stage = StageAdvance;
                        }
                        else
                        {
                            c.V1 = 1u;
                            stage = StageDone;
                        }
                    }
                }

                if (stage == StageIssueSecond)
                {
                    // The second part uses id+1, which matches word +48 filled by the
                    // begin-loading routine, and buffer word +76.
                    c.A0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.A0 = c.A0 + 1u;
                    c.RA = 2147575848u;
                    Dispatcher.Call(c, m, 2147866444u);
                    c.V1 = 2149384192u;
                    c.V1 = m.ReadU32(c.V1 - 27672u);
                    c.A0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.S0 = c.V1 + c.V0;
                    c.A0 = c.A0 + 1u;
                    c.RA = 2147575872u;
                    Dispatcher.Call(c, m, 2147866524u);
                    c.A0 = c.S2;
                    c.A2 = c.S0;
                    c.A1 = m.ReadU32(c.S1 + 76u);
                    c.A3 = c.V0;
                    c.RA = 2147575892u;
                    Dispatcher.Call(c, m, 2147571776u);
                    if (c.V0 == 0u)
                    {
                        stage = StageDone;
                    }
                    else
                    {
                        c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                        c.V0 = c.V0 + 1u;
                        m.WriteU8(c.S1 + 16u, (byte)c.V0);
                        stage = StagePollSecond;
                    }
                }

                if (stage == StagePollSecond)
                {
                    c.A0 = (uint)m.ReadU16(c.S1 + 4u);
                    c.A0 = c.A0 + 1u;
                    c.RA = 2147575928u;
                    Dispatcher.Call(c, m, 2147866524u);
                    c.S0 = c.V0;
                    c.A0 = c.S2;
                    c.A1 = c.SP + 16u;
                    c.RA = 2147575944u;
                    Dispatcher.Call(c, m, 2147572064u);
                    c.A0 = m.ReadU32(c.SP + 16u);
                    if ((int)c.A0 >= 0)
                    {
                        c.V1 = c.V0;
                        c.V0 = c.S0 - c.A0;
                        m.WriteU32(c.S1 + 44u, c.V0);
                    }
                    else
                    {
                        c.V1 = c.V0;
                        m.WriteU32(c.S1 + 44u, 0u);
                    }
                    // Status 0 writes 4 to byte 16. Status 2 sets byte 31 and adds one; if byte 17
                    // is 0, the busy byte and byte 28 are released and byte 16 jumps to 8. Every
                    // outcome ends the call here, without StageAdvance.
                    if (c.V1 == 0u)
                    {
                        c.V0 = 4u;
                        m.WriteU8(c.S1 + 16u, (byte)c.V0);
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V0 = 1u;
                            m.WriteU8(c.S1 + 31u, (byte)c.V0);
                            c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                            c.V1 = (uint)(sbyte)m.ReadU8(c.S1 + 17u);
                            c.V0 = c.V0 + 1u;
                            m.WriteU8(c.S1 + 16u, (byte)c.V0);
                            if (c.V1 == 0u)
                            {
                                c.V0 = 8u;
                                m.WriteU8(c.S3 + 550u, (byte)0);
                                m.WriteU8(c.S1 + 28u, (byte)0);
                                m.WriteU8(c.S1 + 16u, (byte)c.V0);
                            }
                        }
                        else
                        {
                            c.V0 = 1u;
                        }
                    }
                    stage = StageDone;
                }

                if (stage == StageIssueThird)
                {
                    // The third part takes its id from word +20, set by func_80016368, and uses
                    // buffer word +80.
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.RA = 2147576068u;
                    Dispatcher.Call(c, m, 2147866444u);
                    c.V1 = 2149384192u;
                    c.V1 = m.ReadU32(c.V1 - 27672u);
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.S0 = c.V1 + c.V0;
                    c.RA = 2147576088u;
                    Dispatcher.Call(c, m, 2147866524u);
                    c.A0 = c.S2;
                    c.A2 = c.S0;
                    c.A1 = m.ReadU32(c.S1 + 80u);
                    c.A3 = c.V0;
                    c.RA = 2147576108u;
                    Dispatcher.Call(c, m, 2147571776u);
                    if (c.V0 == 0u)
                    {
                        stage = StageDone;
                    }
                    else
                    {
                        c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                        c.V0 = c.V0 + 1u;
                        m.WriteU8(c.S1 + 16u, (byte)c.V0);
                        stage = StagePollThird;
                    }
                }

                if (stage == StagePollThird)
                {
                    c.A0 = m.ReadU32(c.S1 + 20u);
                    c.RA = 2147576144u;
                    Dispatcher.Call(c, m, 2147866524u);
                    c.S0 = c.V0;
                    c.A0 = c.S2;
                    c.A1 = c.SP + 16u;
                    c.RA = 2147576160u;
                    Dispatcher.Call(c, m, 2147572064u);
                    c.A0 = m.ReadU32(c.SP + 16u);
                    if ((int)c.A0 >= 0)
                    {
                        c.V1 = c.V0;
                        c.V0 = c.S0 - c.A0;
                        m.WriteU32(c.S1 + 52u, c.V0);
                    }
                    else
                    {
                        c.V1 = c.V0;
                        m.WriteU32(c.S1 + 52u, 0u);
                    }
                    // Status 0 writes 6 to byte 16. Status 2 frees the busy byte, clears byte 28,
                    // sets byte 32 and adds one to byte 16. Any other status waits for the next
                    // tick.
                    if (c.V1 == 0u)
                    {
                        c.V0 = 6u;
                        m.WriteU8(c.S1 + 16u, (byte)c.V0);
                        stage = StageDone;
                    }
                    else
                    {
                        c.V0 = 2u;
                        if (c.V1 == c.V0)
                        {
                            c.V1 = 1u;
                            m.WriteU8(c.S3 + 550u, (byte)0);
                            c.V0 = (uint)m.ReadU8(c.S1 + 16u);
                            m.WriteU8(c.S1 + 28u, (byte)0);
                            m.WriteU8(c.S1 + 32u, (byte)c.V1);
                            stage = StageAdvance;
                        }
                        else
                        {
                            c.V1 = 1u;
                            stage = StageDone;
                        }
                    }
                }

                if (stage == StageFinish)
                {
                    // Waits for byte 26, which the Begin stage cleared. Once it is nonzero, byte
                    // 14 is set and byte 16 goes back to 0.
                    c.V0 = (uint)(sbyte)m.ReadU8(c.S1 + 26u);
                    if (c.V0 == 0u)
                    {
                        c.V0 = 1u;
                        stage = StageDone;
                    }
                    else
                    {
                        c.V0 = 1u;
                        m.WriteU8(c.S1 + 14u, (byte)c.V0);
                        stage = StageReset;
                    }
                }

                // V0 still holds the byte 16 value read by the block that chose StageAdvance, so
                // this stores that value plus one.
                if (stage == StageAdvance)
                {
                    c.V0 = c.V0 + 1u;
                    m.WriteU8(c.S1 + 16u, (byte)c.V0);
                }

                if (stage == StageReset)
                {
                    m.WriteU8(c.S1 + 16u, (byte)0);
                }
            }
        }
        c.RA = m.ReadU32(c.SP + 40u);
        c.S3 = m.ReadU32(c.SP + 36u);
        c.S2 = m.ReadU32(c.SP + 32u);
        c.S1 = m.ReadU32(c.SP + 28u);
        c.S0 = m.ReadU32(c.SP + 24u);
        c.SP = c.SP + 48u;
    }
    /// <summary>
    /// Stores 6096 and 9000 into two adjacent words at 2147811328 − 2564 and 2147811328 − 2560. It
    /// reads no arguments and changes only V0 and V1 among the registers.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void func_800169F4(RecompOne.Runtime.Context.CpuContext c, RecompOne.Runtime.Memory.IMemory m)
    {
        c.V1 = 2147811328u;
        c.V0 = 6096u;
        m.WriteU32(c.V1 - 2564u, c.V0);
        c.V1 = 2147811328u;
        c.V0 = 9000u;
        m.WriteU32(c.V1 - 2560u, c.V0);
    }
}
