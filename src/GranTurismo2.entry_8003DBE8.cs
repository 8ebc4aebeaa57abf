using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Function: FN_8003DBE8 @ 0x8003DBE8
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static void entry_8003DBE8(CpuContext c, IMemory m)
    {
        // Works on the struct in A0. A1 is a step amount, and A2 is subtracted from a record
        // field. Four stack words serve as slots: SP+0 and SP+4 start as the short at +510, and
        // SP+8 and SP+12 start as the short at +726. Each of four 104-byte blocks from +1120 then
        // has its short at +96 rescaled.
        c.T3 = c.A0;                      // move t3, a0
        c.T2 = c.T3;                      // move t2, t3
        c.V0 = 2147745792u;               // lui v0, 0x8004
        c.T0 = (uint)(short)m.ReadU16(c.T2 + 510u); // lh t0, 510(t2)
        c.T1 = (uint)m.ReadU8(c.V0 + 28392u); // lbu t1, 28392(v0)
        c.SP = c.SP - 16u;
        m.WriteU32(c.SP + 4u, c.T0);      // sw t0, 4(sp)
        m.WriteU32(c.SP + 0u, c.T0);      // sw t0, 0(sp)
        c.A3 = (uint)(short)m.ReadU16(c.T2 + 726u); // lh a3, 726(t2)
        c.T4 = c.A1;                      // move t4, a1
        m.WriteU32(c.SP + 12u, c.A3);     // sw a3, 12(sp)
        // A zero in this global byte skips both the scaling and the cap loop, so the slots keep
        // their raw shorts.
        if (c.T1 != 0u) { goto L0; }
        m.WriteU32(c.SP + 8u, c.A3);      // sw a3, 8(sp)
        goto L1;
      L0:
        m.WriteU32(c.SP + 8u, c.A3);      // sw a3, 8(sp)
        c.V0 = (uint)m.ReadU8(c.T2 + 1116u); // lbu v0, 1116(t2)
        c.A0 = 528482304u;                // lui a0, 0x1f80
        // The byte at +1116 picks a 144-byte record at 0x1F800000. The record's short at +144 is
        // used here and the one at +146 below. A zero at +144 also skips the scaling.
        c.V1 = c.V0 << 3;                 // sll v1, v0, 3 (v*8)
        c.V1 = c.V1 + c.V0;               // addu v1, v1, v0 (v*9)
        c.V1 = c.V1 << 4;                 // sll v1, v1, 4 (v*144)
        c.V1 = c.V1 + c.A0;               // addu v1, v1, a0
        c.V1 = (uint)(short)m.ReadU16(c.V1 + 144u); // lh v1, 144(v1)
        if (c.V1 != 0u) { goto L2; }
        c.V0 = 1374355456u;               // lui v0, 0x51eb
        goto L1;
      L2:
        c.V0 = 1374355456u;               // lui v0, 0x51eb
        long mul0 = (long)(int)c.V1 * (long)(int)c.T1; // mult v1, t1
        c.LO = (uint)mul0;                c.HI = (uint)(mul0 >> 32);
        c.V1 = c.LO;                      // mflo v1
        c.V0 = c.V0 | 34079u;             // ori v0, v0, 34079
        // Computes (record short * global byte) / 100 by multiply-high with 0x51EB851F, >>5, minus
        // the sign bit. Then f = 4096 minus that, held at 0 or more. A record value of 20 and a
        // byte of 50 give f = 4096 - 10 = 4086.
        long mul1 = (long)(int)c.V1 * (long)(int)c.V0; // mult v1, v0
        c.LO = (uint)mul1;                c.HI = (uint)(mul1 >> 32);
        c.V1 = (uint)((int)c.V1 >> 31);   // sra v1, v1, 31
        c.V0 = c.HI;                      // mfhi v0
        c.V0 = (uint)((int)c.V0 >> 5);    // sra v0, v0, 5
        c.V0 = c.V0 - c.V1;               // subu v0, v0, v1
        c.V1 = 4096u;                     // li v1, 0x1000
        c.V1 = c.V1 - c.V0;               // subu v1, v1, v0
        if ((int)c.V1 >= 0) { goto L4; }
        c.V1 = 0u;                        // move v1, zero
      L4:
        c.V0 = m.ReadU32(c.T2 + 1612u);   // lw v0, 1612(t2)
        long mul2 = (long)(int)c.V1 * (long)(int)c.T0; // mult v1, t0
        c.LO = (uint)mul2;                c.HI = (uint)(mul2 >> 32);
        // A positive word at +1612 scales SP+4 and SP+12 by f >> 12; otherwise SP+0 and SP+8 are
        // scaled. The other two slots keep their raw values.
        if ((int)c.V0 <= 0) { goto L5; }
        c.V0 = c.LO;                      // mflo v0
        long mul3 = (long)(int)c.V1 * (long)(int)c.A3; // mult v1, a3
        c.LO = (uint)mul3;                c.HI = (uint)(mul3 >> 32);
        c.V0 = (uint)((int)c.V0 >> 12);   // sra v0, v0, 0xc
        m.WriteU32(c.SP + 4u, c.V0);      // sw v0, 4(sp)
        c.V1 = c.LO;                      // mflo v1
        c.V0 = (uint)((int)c.V1 >> 12);   // sra v0, v1, 0xc
        m.WriteU32(c.SP + 12u, c.V0);     // sw v0, 12(sp)
        goto L6;
      L5:
        c.V0 = c.LO;                      // mflo v0
        long mul4 = (long)(int)c.V1 * (long)(int)c.A3; // mult v1, a3
        c.LO = (uint)mul4;                c.HI = (uint)(mul4 >> 32);
        c.V0 = (uint)((int)c.V0 >> 12);   // sra v0, v0, 0xc
        m.WriteU32(c.SP + 0u, c.V0);      // sw v0, 0(sp)
        c.V1 = c.LO;                      // mflo v1
        c.V0 = (uint)((int)c.V1 >> 12);   // sra v0, v1, 0xc
        m.WriteU32(c.SP + 8u, c.V0);      // sw v0, 8(sp)
      L6:
        c.A0 = 0u;                        // move a0, zero
        c.A3 = 4096u;                     // li a3, 0x1000
        c.V1 = c.SP;                      // move v1, sp
      L7:
        c.V0 = m.ReadU32(c.V1);           // lw v0, 0(v1)
        // Caps each of the four slots at 4096. Smaller values, negatives included, are left as
        // they are.
        c.V0 = (uint)((int)c.V0 < 4097 ? 1 : 0); // slti v0, v0, 0x1001
        if (c.V0 != 0u) { goto L8; }
        m.WriteU32(c.V1, c.A3);           // sw a3, 0(v1)
      L8:
        c.A0 = c.A0 + 1u;                 // addiu a0, a0, 1
        c.V0 = (uint)((int)c.A0 < 4 ? 1 : 0); // slti v0, a0, 4
        if (c.V0 != 0u) { c.V1 = c.V1 + 4u; Irq.Poll(c, m); goto L7; }
        c.V1 = c.V1 + 4u;                 // addiu v1, v1, 4
      L1:
        c.A0 = 528482304u;                // lui a0, 0x1f80
        // A1 = 0 skips this step. Otherwise, when record +146 minus A2 is positive, the short at
        // +96 rises by (A1 * difference) >> 9, capped at 4096. That is block 1 (+1224) when +1612
        // is positive, else block 0 (+1120).
        if (c.T4 == 0u) { goto L9; }
        c.V0 = (uint)m.ReadU8(c.T3 + 1116u); // lbu v0, 1116(t3)
        c.V1 = c.V0 << 3;                 // sll v1, v0, 3
        c.V1 = c.V1 + c.V0;               // addu v1, v1, v0
        c.V1 = c.V1 << 4;                 // sll v1, v1, 4
        c.V1 = c.V1 + c.A0;               // addu v1, v1, a0
        c.A1 = (uint)(short)m.ReadU16(c.V1 + 146u); // lh a1, 146(v1)
        c.A1 = c.A1 - c.A2;               // subu a1, a1, a2
        if ((int)c.A1 <= 0) { goto L9; }
        c.V0 = m.ReadU32(c.T3 + 1612u);   // lw v0, 1612(t3)
        c.V1 = c.T3 + 1224u;              // addiu v1, t3, 1224
        if ((int)c.V0 > 0) { goto L11; }
        c.V1 = c.T3 + 1120u;              // addiu v1, t3, 1120
      L11:
        long mul5 = (long)(int)c.T4 * (long)(int)c.A1; // mult t4, a1
        c.LO = (uint)mul5;                c.HI = (uint)(mul5 >> 32);
        c.V0 = (uint)(short)m.ReadU16(c.V1 + 96u); // lh v0, 96(v1)
        c.T5 = c.LO;                      // mflo t5
        c.A1 = (uint)((int)c.T5 >> 9);    // sra a1, t5, 9
        c.A1 = c.V0 + c.A1;               // addu a1, v0, a1
        c.V0 = (uint)((int)c.A1 < 4097 ? 1 : 0); // slti v0, a1, 0x1001
        if (c.V0 != 0u) { goto L12; }
        c.A1 = 4096u;                     // li a1, 0x1000
      L12:
        m.WriteU16(c.V1 + 96u, (ushort)c.A1); // sh a1, 96(v1)
      L9:
        c.A3 = 0u;                        // move a3, zero
        c.T4 = 4096u;                     // li t4, 0x1000
        c.T1 = c.SP;                      // move t1, sp
        c.T0 = 1120u;                     // li t0, 0x460
      L13:
        c.V0 = (uint)(c.A3 < 4u ? 1 : 0); // sltu v0, a3, 4
        c.V1 = c.A3 >> 1;                 // srl v1, a3, 1
        if (c.V0 == 0u) { goto L14; }
        c.V0 = c.V1 << 2;                 // sll v0, v1, 2
        c.V0 = c.T2 + c.V0;               // addu v0, t2, v0
        c.A1 = c.T3 + c.T0;               // addu a1, t3, t0
        c.A0 = m.ReadU32(c.V0 + 1060u);   // lw a0, 1060(v0)
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 42u); // lh v0, 42(a1)
        long mul6 = (long)(int)c.V0 * (long)(int)c.A0; // mult v0, a0
        c.LO = (uint)mul6;                c.HI = (uint)(mul6 >> 32);
        c.V1 = c.V1 << 1;                 // sll v1, v1, 1
        c.V1 = c.T2 + c.V1;               // addu v1, t2, v1
        c.V1 = (uint)(short)m.ReadU16(c.V1 + 1068u); // lh v1, 1068(v1)
        c.A0 = c.LO;                      // mflo a0
        c.V0 = m.ReadU32(c.A1 + 52u);     // lw v0, 52(a1)
        long mul7 = (long)(int)c.V0 * (long)(int)c.V1; // mult v0, v1
        c.LO = (uint)mul7;                c.HI = (uint)(mul7 >> 32);
        c.A0 = (uint)((int)c.A0 >> 12);   // sra a0, a0, 0xc
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 96u); // lh v0, 96(a1)
        c.V1 = c.LO;                      // mflo v1
        // A zero short at +96 stays zero and skips the update.
        if (c.V0 != 0u) { goto L15; }
        c.A2 = (uint)((int)c.V1 >> 12);   // sra a2, v1, 0xc
        goto L16;
      L15:
        c.A2 = (uint)((int)c.V1 >> 12);   // sra a2, v1, 0xc
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 68u); // lh v0, 68(a1)
        c.V1 = m.ReadU32(c.T1);           // lw v1, 0(t1)
        c.V0 = c.V0 - c.V1;               // subu v0, v0, v1
        long mul8 = (long)(int)c.V0 * (long)(int)c.A0; // mult v0, a0
        c.LO = (uint)mul8;                c.HI = (uint)(mul8 >> 32);
        c.T5 = c.LO;                      // mflo t5
        c.V0 = (uint)((int)c.T5 >> 12);   // sra v0, t5, 0xc
        // g = 4096 - ((block +68 - slot) * a0 >> 12). The product a2 * g >> 12 is clamped to
        // 0..4096 before it scales +96.
        c.V0 = c.T4 - c.V0;               // subu v0, t4, v0
        long mul9 = (long)(int)c.A2 * (long)(int)c.V0; // mult a2, v0
        c.LO = (uint)mul9;                c.HI = (uint)(mul9 >> 32);
        c.T5 = c.LO;                      // mflo t5
        c.V1 = (uint)((int)c.T5 >> 12);   // sra v1, t5, 0xc
        if ((int)c.V1 >= 0) { goto L17; }
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0); // slti v0, v1, 0x1001
        c.V1 = 0u;                        // move v1, zero
        goto L18;
      L17:
        c.V0 = (uint)((int)c.V1 < 4097 ? 1 : 0); // slti v0, v1, 0x1001
        if (c.V0 != 0u) { goto L18; }
        c.V1 = 4096u;                     // li v1, 0x1000
      L18:
        c.V0 = (uint)(short)m.ReadU16(c.A1 + 96u); // lh v0, 96(a1)
        long mul10 = (long)(int)c.V1 * (long)(int)c.V0; // mult v1, v0
        c.LO = (uint)mul10;               c.HI = (uint)(mul10 >> 32);
        c.T5 = c.LO;                      // mflo t5
        c.V1 = (uint)((int)c.T5 >> 12);   // sra v1, t5, 0xc
        // A result of 0 is stored as 1, because a stored 0 would make later calls skip this
        // update.
        if (c.V1 != 0u) { goto L19; }
        c.V1 = 1u;                        // li v1, 1
      L19:
        m.WriteU16(c.A1 + 96u, (ushort)c.V1); // sh v1, 96(a1)
      L16:
        c.T1 = c.T1 + 4u;                 // addiu t1, t1, 4
        c.T0 = c.T0 + 104u;               // addiu t0, t0, 0x68
        c.A3 = c.A3 + 1u;                 // addiu a3, a3, 1
        Irq.Poll(c, m); goto L13;
      L14:
        c.SP = c.SP + 16u;                // addiu sp, sp, 0x10
        return;
    }
}
