using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;

public static partial class GranTurismo2
{
    /// <summary>
    /// Builds the arcade screen on its first pass for the screen object in a0. The object pointer
    /// is stored in the caller's argument slot at 0x68(sp), just above this 0x68-byte frame. It is
    /// reloaded after every call because a0 and t0 do not survive calls. ra, fp and s0 to s7 are
    /// restored before returning; a0 and v0 are not.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_screen_first_pass_installs_car_requests_Impl(CpuContext c, IMemory m)
    {
        // Address arithmetic wraps at 32 bits as on the console's registers. For example,
        // 0x80130000 - 0x67A0 gives 0x80129860.
        unchecked
        {
            // This must match the final addiu of 0x68. The saved registers sit at 0x40 to 0x64 in
            // the frame, and the outgoing stack arguments sit at 0x10 to 0x18.
            c.SP = c.SP - 0x68;
            c.V0 = 0x801D0000;
            // sw       s1,0x44(sp)
            m.WriteU32(c.SP + 0x44, c.S1);
            // lbu      s1,-0x6720(v0)
            c.S1 = m.ReadU8(c.V0 - 0x6720);
            // sw       ra,0x64(sp)
            m.WriteU32(c.SP + 0x64, c.RA);
            // sw       fp,0x60(sp)
            m.WriteU32(c.SP + 0x60, c.FP);
            // sw       s7,0x5c(sp)
            m.WriteU32(c.SP + 0x5C, c.S7);
            // sw       s6,0x58(sp)
            m.WriteU32(c.SP + 0x58, c.S6);
            // sw       s5,0x54(sp)
            m.WriteU32(c.SP + 0x54, c.S5);
            // sw       s4,0x50(sp)
            m.WriteU32(c.SP + 0x50, c.S4);
            // sw       s3,0x4c(sp)
            m.WriteU32(c.SP + 0x4C, c.S3);
            // sw       s2,0x48(sp)
            m.WriteU32(c.SP + 0x48, c.S2);
            // sw       s0,0x40(sp)
            m.WriteU32(c.SP + 0x40, c.S0);
            // sw       a0,0x68(sp)
            m.WriteU32(c.SP + 0x68, c.A0);
            // jal      0x800809b0
            c.RA = 0x80013C20;
            // a0 is stored before this call so the screen base can be recovered afterwards.
            Dispatcher.Call(c, m, 0x800809B0);
            // lw       a0,0x68(sp)
            c.A0 = m.ReadU32(c.SP + 0x68);
            // addiu    a1,zero,0x64
            c.A1 = 0 + 0x64;
            // jal      0x8007ff70
            c.RA = 0x80013C2C;
            Dispatcher.Call(c, m, 0x8007FF70);
            // lui      a1,0x801a
            c.A1 = 0x801A0000;
            // addiu    a1,a1,0x31e0
            c.A1 = unchecked(c.A1 + 0x31E0);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // lui      a2,0x2
            c.A2 = 0x00020000;
            // addiu    a0,t0,0x58
            c.A0 = unchecked(c.T0 + 0x58);
            // jal      0x80080494
            c.RA = 0x80013C44;
            // Called with base+0x58, the source 0x801A31E0 and the count 0x20000.
            Dispatcher.Call(c, m, 0x80080494);
            // lui      a1,0x8019
            c.A1 = 0x80190000;
            // addiu    a1,a1,-0x7a0
            c.A1 = unchecked(c.A1 - 0x7A0);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // addiu    a2,zero,0x1260
            c.A2 = 0 + 0x1260;
            // addiu    s0,t0,0x38
            c.S0 = unchecked(c.T0 + 0x38);
            // move     a0,s0
            c.A0 = c.S0;
            // jal      0x80080088
            c.RA = 0x80013C60;
            // s0 keeps base+0x38 across the following calls, because every call in this group
            // takes it as a0. This call also passes 0x8018F860 and 0x1260.
            Dispatcher.Call(c, m, 0x80080088);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0x2
            c.A1 = 0 + 0x2;
            // addiu    v0,zero,0x1
            c.V0 = 0 + 0x1;
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // addiu    v1,zero,0x118
            c.V1 = 0 + 0x118;
            // sh       v0,0x8c(t0)
            m.WriteU16(c.T0 + 0x8C, unchecked((ushort)c.V0));
            // addiu    v0,zero,0xc
            c.V0 = 0 + 0xC;
            // sh       v0,0x8e(t0)
            m.WriteU16(c.T0 + 0x8E, unchecked((ushort)c.V0));
            // sh       v0,0x9e(t0)
            m.WriteU16(c.T0 + 0x9E, unchecked((ushort)c.V0));
            // addiu    v0,zero,0x3
            c.V0 = 0 + 0x3;
            // sh       v0,0xbc(t0)
            m.WriteU16(c.T0 + 0xBC, unchecked((ushort)c.V0));
            // addiu    v0,zero,0x4
            c.V0 = 0 + 0x4;
            // sh       v0,0xcc(t0)
            m.WriteU16(c.T0 + 0xCC, unchecked((ushort)c.V0));
            // addiu    v0,zero,0x5
            c.V0 = 0 + 0x5;
            // sh       zero,0x7c(t0)
            m.WriteU16(c.T0 + 0x7C, unchecked((ushort)0));
            // sh       a1,0x7e(t0)
            m.WriteU16(c.T0 + 0x7E, unchecked((ushort)c.A1));
            // sh       a1,0x9c(t0)
            m.WriteU16(c.T0 + 0x9C, unchecked((ushort)c.A1));
            // sh       v1,0xbe(t0)
            m.WriteU16(c.T0 + 0xBE, unchecked((ushort)c.V1));
            // sh       v1,0xce(t0)
            m.WriteU16(c.T0 + 0xCE, unchecked((ushort)c.V1));
            // sh       v0,0xac(t0)
            m.WriteU16(c.T0 + 0xAC, unchecked((ushort)c.V0));
            // sh       a1,0xae(t0)
            m.WriteU16(c.T0 + 0xAE, unchecked((ushort)c.A1));
            // jal      0x80080100
            c.RA = 0x80013CB8;
            // a1 is still 2 from the table setup above.
            Dispatcher.Call(c, m, 0x80080100);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,t0,0x7c
            c.A1 = unchecked(c.T0 + 0x7C);
            // jal      0x800800b4
            c.RA = 0x80013CC8;
            // The six calls go in order of each entry's first halfword, 0 through 5, not in
            // address order. That is why the entry at base+0xAC, whose first halfword is 5, comes
            // last.
            Dispatcher.Call(c, m, 0x800800B4);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,t0,0x8c
            c.A1 = unchecked(c.T0 + 0x8C);
            // jal      0x800800b4
            c.RA = 0x80013CD8;
            Dispatcher.Call(c, m, 0x800800B4);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,t0,0x9c
            c.A1 = unchecked(c.T0 + 0x9C);
            // jal      0x800800b4
            c.RA = 0x80013CE8;
            Dispatcher.Call(c, m, 0x800800B4);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,t0,0xbc
            c.A1 = unchecked(c.T0 + 0xBC);
            // jal      0x800800b4
            c.RA = 0x80013CF8;
            Dispatcher.Call(c, m, 0x800800B4);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,t0,0xcc
            c.A1 = unchecked(c.T0 + 0xCC);
            // jal      0x800800b4
            c.RA = 0x80013D08;
            Dispatcher.Call(c, m, 0x800800B4);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,t0,0xac
            c.A1 = unchecked(c.T0 + 0xAC);
            // jal      0x800800b4
            c.RA = 0x80013D18;
            Dispatcher.Call(c, m, 0x800800B4);
            // lui      s0,0x8013
            c.S0 = 0x80130000;
            // addiu    s0,s0,-0x67a0
            c.S0 = unchecked(c.S0 - 0x67A0);
            // lui      v0,0x8005
            c.V0 = 0x80050000;
            // addiu    v0,v0,-0xa24
            c.V0 = unchecked(c.V0 - 0xA24);
            // sll      s1,s1,0x1
            c.S1 = c.S1 << 1;
            // addu     v0,s1,v0
            c.V0 = unchecked(c.S1 + c.V0);
            // lh       a1,0x0(v0)
            c.A1 = (uint)(short)m.ReadU16(c.V0);
            // move     a0,s0
            c.A0 = c.S0;
            // jal      0x8001363c
            c.RA = 0x80013D3C;
            // The first call of each pair takes its value from the table at 0x8004F5DC, indexed by
            // the entry byte times 2 and sign-extended. The pairs that follow use fixed values.
            Dispatcher.Call(c, m, 0x8001363C);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0x6
            c.A1 = 0 + 0x6;
            // jal      0x80013674
            c.RA = 0x80013D48;
            Dispatcher.Call(c, m, 0x80013674);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0x17
            c.A1 = 0 + 0x17;
            // jal      0x8001363c
            c.RA = 0x80013D54;
            Dispatcher.Call(c, m, 0x8001363C);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0xb
            c.A1 = 0 + 0xB;
            // jal      0x80013674
            c.RA = 0x80013D60;
            Dispatcher.Call(c, m, 0x80013674);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0xd
            c.A1 = 0 + 0xD;
            // jal      0x8001363c
            c.RA = 0x80013D6C;
            Dispatcher.Call(c, m, 0x8001363C);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0x1e
            c.A1 = 0 + 0x1E;
            // jal      0x80013674
            c.RA = 0x80013D78;
            Dispatcher.Call(c, m, 0x80013674);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0x18
            c.A1 = 0 + 0x18;
            // jal      0x8001363c
            c.RA = 0x80013D84;
            Dispatcher.Call(c, m, 0x8001363C);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0xf
            c.A1 = 0 + 0xF;
            // jal      0x80013674
            c.RA = 0x80013D90;
            Dispatcher.Call(c, m, 0x80013674);
            // lui      v0,0x8005
            c.V0 = 0x80050000;
            // addiu    v0,v0,-0xa14
            c.V0 = unchecked(c.V0 - 0xA14);
            // addu     s1,s1,v0
            c.S1 = unchecked(c.S1 + c.V0);
            // lh       a1,0x0(s1)
            c.A1 = (uint)(short)m.ReadU16(c.S1);
            // move     a0,s0
            c.A0 = c.S0;
            // jal      0x8001363c
            c.RA = 0x80013DA8;
            // Same index, into the table at 0x8004F5EC, which lies 16 bytes after the first. s1
            // becomes an address here, so the entry byte is no longer available after this point.
            Dispatcher.Call(c, m, 0x8001363C);
            // move     a0,s0
            c.A0 = c.S0;
            // addiu    a1,zero,0x1c
            c.A1 = 0 + 0x1C;
            // jal      0x80013674
            c.RA = 0x80013DB4;
            Dispatcher.Call(c, m, 0x80013674);
            // addiu    a0,zero,0xc
            c.A0 = 0 + 0xC;
            // jal      0x8005d768
            c.RA = 0x80013DBC;
            Dispatcher.Call(c, m, 0x8005D768);
            // addiu    v0,v0,0x3
            c.V0 = unchecked(c.V0 + 0x3);
            // addiu    s1,zero,-0x4
            c.S1 = 0 + unchecked((uint)-0x4);
            // and      s2,v0,s1
            c.S2 = c.V0 & c.S1;
            // addu     t0,s2,s0
            c.T0 = unchecked(c.S2 + c.S0);
            // move     a0,t0
            c.A0 = c.T0;
            // addiu    a1,zero,0x22
            c.A1 = 0 + 0x22;
            // sw       t0,0x38(sp)
            m.WriteU32(c.SP + 0x38, c.T0);
            // jal      0x8001363c
            c.RA = 0x80013DDC;
            Dispatcher.Call(c, m, 0x8001363C);
            // addu     v0,s2,v0
            c.V0 = unchecked(c.S2 + c.V0);
            // addiu    v0,v0,0x3
            c.V0 = unchecked(c.V0 + 0x3);
            // and      s2,v0,s1
            c.S2 = c.V0 & c.S1;
            // addu     s2,s2,s0
            c.S2 = unchecked(c.S2 + c.S0);
            // move     a0,s2
            c.A0 = c.S2;
            // addiu    a1,zero,0xe
            c.A1 = 0 + 0xE;
            // jal      0x8001363c
            c.RA = 0x80013DF8;
            Dispatcher.Call(c, m, 0x8001363C);
            // lui      a0,0x8010
            c.A0 = 0x80100000;
            // addiu    a0,a0,-0x7800
            c.A0 = unchecked(c.A0 - 0x7800);
            // ori      a1,zero,0xb000
            c.A1 = 0 + 0xB000;
            // jal      0x80076e04
            c.RA = 0x80013E08;
            // The return value is stored at 0x80092E6C after the call.
            Dispatcher.Call(c, m, 0x80076E04);
            // lui      a0,0x8003
            c.A0 = 0x80030000;
            // addiu    a0,a0,0x54d4
            c.A0 = unchecked(c.A0 + 0x54D4);
            // lui      a1,0x1
            c.A1 = 0 + 0x10000;
            // lui      v1,0x8009
            c.V1 = 0x80090000;
            // sw       v0,0x2e6c(v1)
            m.WriteU32(c.V1 + 0x2E6C, c.V0);
            // jal      0x800609f8
            c.RA = 0x80013E20;
            Dispatcher.Call(c, m, 0x800609F8);
            // lui      a0,0x8002
            c.A0 = 0x80020000;
            // addiu    a0,a0,0x6f90
            c.A0 = unchecked(c.A0 + 0x6F90);
            // jal      0x80060924
            c.RA = 0x80013E2C;
            Dispatcher.Call(c, m, 0x80060924);
            // move     a0,v0
            c.A0 = c.V0;
            // jal      0x8005d950
            c.RA = 0x80013E34;
            // The return value of 0x80060924 is passed straight in here. The result is kept in
            // callee-saved s0 so its halfword at +4 can be read again after the next call.
            Dispatcher.Call(c, m, 0x8005D950);
            // move     s0,v0
            c.S0 = c.V0;
            // lui      a1,0x8012
            c.A1 = 0x80120000;
            // lhu      a0,0x4(s0)
            c.A0 = m.ReadU16(c.S0 + 0x4);
            // addiu    a1,a1,0x3820
            c.A1 = unchecked(c.A1 + 0x3820);
            // jal      0x8005d92c
            c.RA = 0x80013E48;
            Dispatcher.Call(c, m, 0x8005D92C);
            // lui      a1,0x8019
            c.A1 = 0x80190000;
            // lhu      a0,0x4(s0)
            c.A0 = m.ReadU16(c.S0 + 0x4);
            // addiu    a1,a1,0x7e40
            c.A1 = unchecked(c.A1 + 0x7E40);
            // addiu    a0,a0,0x1
            c.A0 = unchecked(c.A0 + 0x1);
            // jal      0x8005d92c
            c.RA = 0x80013E5C;
            // The halfword is read again and incremented, so the two calls get consecutive values:
            // first with 0x80123820, then with 0x80197E40.
            Dispatcher.Call(c, m, 0x8005D92C);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     s3,zero
            c.S3 = 0 + 0;
            // addiu    a0,t0,0x224
            c.A0 = unchecked(c.T0 + 0x224);
            // sb       zero,0x70(t0)
            m.WriteU8(c.T0 + 0x70, (byte)0);
            // jal      0x80015834
            c.RA = 0x80013E70;
            // The byte at base+0x70 is cleared before this call on base+0x224.
            Dispatcher.Call(c, m, 0x80015834);
            // lui      a0,0x8013
            c.A0 = 0x80130000;
            // addiu    a0,a0,-0x67b0
            c.A0 = unchecked(c.A0 - 0x67B0);
            // lui      a1,0x8010
            c.A1 = 0x80100000;
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // addiu    a1,a1,0x3800
            c.A1 = unchecked(c.A1 + 0x3800);
            // sb       zero,0x226(t0)
            m.WriteU8(c.T0 + 0x226, (byte)0);
            // jal      0x8001802c
            c.RA = 0x80013E8C;
            // The byte at base+0x226 is cleared before this call, which takes 0x80129850 and
            // 0x80103800.
            Dispatcher.Call(c, m, 0x8001802C);
            // lui      v0,0x800f
            c.V0 = 0x800F0000;
            // addiu    fp,v0,-0xb58
            c.FP = unchecked(c.V0 - 0xB58);
            // lui      v0,0x8003
            c.V0 = 0x80030000;
            // addiu    s7,v0,0x34d4
            c.S7 = unchecked(c.V0 + 0x34D4);
            // lui      v0,0x800d
            c.V0 = 0x800D0000;
            // addiu    s6,v0,-0xb58
            c.S6 = unchecked(c.V0 - 0xB58);
            // lui      v0,0x800c
            c.V0 = 0x800C0000;
            // addiu    s5,v0,-0xb58
            c.S5 = unchecked(c.V0 - 0xB58);
            // lui      v0,0x800b
            c.V0 = 0x800B0000;
            // addiu    s4,v0,-0x7298
            c.S4 = unchecked(c.V0 - 0x7298);
            // lui      v0,0x8002
            c.V0 = 0x80020000;
            // addiu    s1,v0,0x74d4
            c.S1 = unchecked(c.V0 + 0x74D4);
            // lw       s0,0x68(sp)
            c.S0 = m.ReadU32(c.SP + 0x68);
            // addiu    a1,sp,0x20
            c.A1 = unchecked(c.SP + 0x20);
            while (true)
            {
                // addiu    a2,s3,0x18
                c.A2 = unchecked(c.S3 + 0x18);
                // lui      t0,0x800e
                c.T0 = 0x800E0000;
                // addiu    t0,t0,-0xb58
                c.T0 = unchecked(c.T0 - 0xB58);
                // sw       s1,0x20(sp)
                m.WriteU32(c.SP + 0x20, c.S1);
                // sw       s4,0x24(sp)
                m.WriteU32(c.SP + 0x24, c.S4);
                // sw       s5,0x28(sp)
                m.WriteU32(c.SP + 0x28, c.S5);
                // sw       s6,0x2c(sp)
                m.WriteU32(c.SP + 0x2C, c.S6);
                // sw       s7,0x30(sp)
                m.WriteU32(c.SP + 0x30, c.S7);
                // sw       t0,0x34(sp)
                m.WriteU32(c.SP + 0x34, c.T0);
                // sw       fp,0x228(s0)
                m.WriteU32(c.S0 + 0x228, c.FP);
                // addiu    fp,fp,0x448
                c.FP = unchecked(c.FP + 0x448);
                // addiu    s7,s7,0x1000
                c.S7 = unchecked(c.S7 + 0x1000);
                // addiu    s1,s1,0x6000
                c.S1 = unchecked(c.S1 + 0x6000);
                // lui      v0,0x8004
                c.V0 = 0x80040000;
                // lui      t0,0x8004
                c.T0 = 0x80040000;
                // addiu    t0,t0,0x54d4
                c.T0 = unchecked(c.T0 + 0x54D4);
                // lhu      a3,0x54d6(v0)
                c.A3 = m.ReadU16(c.V0 + 0x54D6);
                // lhu      v0,0x8(t0)
                c.V0 = m.ReadU16(c.T0 + 0x8);
                // addiu    s3,s3,0x1
                c.S3 = unchecked(c.S3 + 0x1);
                // sw       v0,0x10(sp)
                m.WriteU32(c.SP + 0x10, c.V0);
                // lw       a0,0x228(s0)
                c.A0 = m.ReadU32(c.S0 + 0x228);
                // addiu    s0,s0,0x4
                c.S0 = unchecked(c.S0 + 0x4);
                // jal      0x80016234
                c.RA = 0x80013F20;
                Dispatcher.Call(c, m, 0x80016234);
                // ori      v0,zero,0x8000
                c.V0 = 0 + 0x8000;
                // addu     s6,s6,v0
                c.S6 = unchecked(c.S6 + c.V0);
                // addu     s5,s5,v0
                c.S5 = unchecked(c.S5 + c.V0);
                // ori      v0,zero,0xb3a0
                c.V0 = 0 + 0xB3A0;
                // addu     s4,s4,v0
                c.S4 = unchecked(c.S4 + c.V0);
                // slti     v0,s3,0x2
                c.V0 = (int)c.S3 < 0x2 ? 1U : 0U;
                // Stops after two passes, when s3 reaches 2.
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu    a1,sp,0x20
                c.A1 = unchecked(c.SP + 0x20);
                // Lets pending interrupts run once per pass. a1 is set again on the way back
                // because the callee may change it.
                Irq.Poll(c, m);
            }
            // addiu    a1,sp,0x20
            c.A1 = unchecked(c.SP + 0x20);
            // move     s3,zero
            c.S3 = 0 + 0;
            // lui      s4,0x8013
            c.S4 = 0x80130000;
            // lui      v0,0x800e
            c.V0 = 0x800E0000;
            // addiu    s1,v0,0x34a8
            c.S1 = unchecked(c.V0 + 0x34A8);
            // addiu    s0,zero,0x23c
            c.S0 = 0 + 0x23C;
            while (true)
            {
                // lw       t0,0x68(sp)
                c.T0 = m.ReadU32(c.SP + 0x68);
                // addiu    a1,s3,0x16
                c.A1 = unchecked(c.S3 + 0x16);
                // addiu    a2,s4,-0x67a0
                c.A2 = unchecked(c.S4 - 0x67A0);
                // move     a3,s1
                c.A3 = c.S1;
                // addu     a0,t0,s0
                c.A0 = unchecked(c.T0 + c.S0);
                // jal      0x80016e70
                c.RA = 0x80013F6C;
                Dispatcher.Call(c, m, 0x80016E70);
                // addiu    s1,s1,0x6000
                c.S1 = unchecked(c.S1 + 0x6000);
                // addiu    s3,s3,0x1
                c.S3 = unchecked(c.S3 + 0x1);
                // slti     v0,s3,0x2
                c.V0 = (int)c.S3 < 0x2 ? 1U : 0U;
                if (c.V0 == 0)
                {
                    break;
                }
                // addiu    s0,s0,0x2c
                c.S0 = unchecked(c.S0 + 0x2C);
                Irq.Poll(c, m);
            }
            // addiu    s0,s0,0x2c
            c.S0 = unchecked(c.S0 + 0x2C);
            // addiu    a1,zero,0x16
            c.A1 = 0 + 0x16;
            // lui      a3,0x800c
            c.A3 = 0x800C0000;
            // addiu    a3,a3,-0xb58
            c.A3 = unchecked(c.A3 - 0xB58);
            // lui      v0,0x800c
            c.V0 = 0x800C0000;
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // lw       a2,0x38(sp)
            c.A2 = m.ReadU32(c.SP + 0x38);
            // addiu    v0,v0,0x74a8
            c.V0 = unchecked(c.V0 + 0x74A8);
            // sw       v0,0x10(sp)
            m.WriteU32(c.SP + 0x10, c.V0);
            // addiu    a0,t0,0x294
            c.A0 = unchecked(c.T0 + 0x294);
            // jal      0x80017b7c
            c.RA = 0x80013FA8;
            // The stack argument at 0x10(sp) is 0x800C74A8, and a3 is 0x800BF4A8.
            Dispatcher.Call(c, m, 0x80017B7C);
            // lui      a0,0x800f
            c.A0 = 0x800F0000;
            // addiu    a0,a0,-0x2c8
            c.A0 = unchecked(c.A0 - 0x2C8);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // addiu    a1,zero,0x1e
            c.A1 = 0 + 0x1E;
            // sw       a0,0x1c4(t0)
            m.WriteU32(c.T0 + 0x1C4, c.A0);
            // jal      0x8006ac68
            c.RA = 0x80013FC0;
            // The pointer 0x800EFD38 is stored at base+0x1C4 before this call. It is read back
            // afterwards to set its byte +0x1C to 1.
            Dispatcher.Call(c, m, 0x8006AC68);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // lw       v1,0x1c4(t0)
            c.V1 = m.ReadU32(c.T0 + 0x1C4);
            // addiu    v0,zero,0x1
            c.V0 = 0 + 0x1;
            // sb       v0,0x1c(v1)
            m.WriteU8(c.V1 + 0x1C, (byte)c.V0);
            // lw       v0,0x4(s2)
            c.V0 = m.ReadU32(c.S2 + 0x4);
            // lui      v1,0x8013
            c.V1 = 0x80130000;
            // addu     v0,s2,v0
            c.V0 = unchecked(c.S2 + c.V0);
            // sw       v0,-0x67d0(v1)
            m.WriteU32(c.V1 - 0x67D0, c.V0);
            // addiu    v1,v1,-0x67d0
            c.V1 = unchecked(c.V1 - 0x67D0);
            // lw       a0,0x8(s2)
            c.A0 = m.ReadU32(c.S2 + 0x8);
            // addiu    v0,zero,0xc
            c.V0 = 0 + 0xC;
            // sb       v0,0x8(v1)
            m.WriteU8(c.V1 + 0x8, (byte)c.V0);
            // sb       zero,0x9(v1)
            m.WriteU8(c.V1 + 0x9, (byte)0);
            // addu     a0,s2,a0
            c.A0 = unchecked(c.S2 + c.A0);
            // sw       a0,0x4(v1)
            m.WriteU32(c.V1 + 0x4, c.A0);
            // lw       v0,0xc(s2)
            c.V0 = m.ReadU32(c.S2 + 0xC);
            // lui      v1,0x8013
            c.V1 = 0x80130000;
            // addu     v0,s2,v0
            c.V0 = unchecked(c.S2 + c.V0);
            // sw       v0,-0x67e0(v1)
            m.WriteU32(c.V1 - 0x67E0, c.V0);
            // addiu    v1,v1,-0x67e0
            c.V1 = unchecked(c.V1 - 0x67E0);
            // lw       a0,0x10(s2)
            c.A0 = m.ReadU32(c.S2 + 0x10);
            // addiu    v0,zero,0x7
            c.V0 = 0 + 0x7;
            // sb       v0,0x8(v1)
            m.WriteU8(c.V1 + 0x8, (byte)c.V0);
            // sb       zero,0x9(v1)
            m.WriteU8(c.V1 + 0x9, (byte)0);
            // addu     a0,s2,a0
            c.A0 = unchecked(c.S2 + c.A0);
            // sw       a0,0x4(v1)
            m.WriteU32(c.V1 + 0x4, c.A0);
            // lw       v0,0x14(s2)
            c.V0 = m.ReadU32(c.S2 + 0x14);
            // lui      v1,0x8012
            c.V1 = 0x80120000;
            // addu     v0,s2,v0
            c.V0 = unchecked(c.S2 + c.V0);
            // sw       v0,0x3810(v1)
            m.WriteU32(c.V1 + 0x3810, c.V0);
            // addiu    v1,v1,0x3810
            c.V1 = unchecked(c.V1 + 0x3810);
            // lw       a0,0x18(s2)
            c.A0 = m.ReadU32(c.S2 + 0x18);
            // addiu    v0,zero,0x5
            c.V0 = 0 + 0x5;
            // sb       v0,0x8(v1)
            m.WriteU8(c.V1 + 0x8, (byte)c.V0);
            // sb       zero,0x9(v1)
            m.WriteU8(c.V1 + 0x9, (byte)0);
            // addu     a0,s2,a0
            c.A0 = unchecked(c.S2 + c.A0);
            // sw       a0,0x4(v1)
            m.WriteU32(c.V1 + 0x4, c.A0);
            // lw       v0,0x1c(s2)
            c.V0 = m.ReadU32(c.S2 + 0x1C);
            // lui      v1,0x8013
            c.V1 = 0x80130000;
            // addu     v0,s2,v0
            c.V0 = unchecked(c.S2 + c.V0);
            // sw       v0,-0x67c0(v1)
            m.WriteU32(c.V1 - 0x67C0, c.V0);
            // addiu    v1,v1,-0x67c0
            c.V1 = unchecked(c.V1 - 0x67C0);
            // lw       a0,0x20(s2)
            c.A0 = m.ReadU32(c.S2 + 0x20);
            // addiu    v0,zero,0x3
            c.V0 = 0 + 0x3;
            // sb       v0,0x8(v1)
            m.WriteU8(c.V1 + 0x8, (byte)c.V0);
            // sb       zero,0x9(v1)
            m.WriteU8(c.V1 + 0x9, (byte)0);
            // addu     a0,s2,a0
            c.A0 = unchecked(c.S2 + c.A0);
            // sw       a0,0x4(v1)
            m.WriteU32(c.V1 + 0x4, c.A0);
            // jal      0x800257e8
            c.RA = 0x80014088;
            Dispatcher.Call(c, m, 0x800257E8);
            // move     a1,zero
            c.A1 = 0 + 0;
            // lui      s0,0x800a
            c.S0 = 0x800A0000;
            // addiu    s0,s0,0x6f5c
            c.S0 = unchecked(c.S0 + 0x6F5C);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a2,s0
            c.A2 = c.S0;
            // addiu    s2,t0,0xdc
            c.S2 = unchecked(c.T0 + 0xDC);
            // move     a0,s2
            c.A0 = c.S2;
            // jal      0x8007fab8
            c.RA = 0x800140A8;
            // The two calls differ only by object and index: base+0xDC with 0, then base+0x140
            // with 1. Both share 0x800A6F5C. s2 and s1 keep the two objects for the 0x80083A04
            // calls.
            Dispatcher.Call(c, m, 0x8007FAB8);
            // addiu    a1,zero,0x1
            c.A1 = 0 + 0x1;
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // move     a2,s0
            c.A2 = c.S0;
            // addiu    s1,t0,0x140
            c.S1 = unchecked(c.T0 + 0x140);
            // move     a0,s1
            c.A0 = c.S1;
            // jal      0x8007fab8
            c.RA = 0x800140C0;
            Dispatcher.Call(c, m, 0x8007FAB8);
            // move     a0,s2
            c.A0 = c.S2;
            // jal      0x80083a04
            c.RA = 0x800140C8;
            Dispatcher.Call(c, m, 0x80083A04);
            // move     a0,s1
            c.A0 = c.S1;
            // jal      0x80083a04
            c.RA = 0x800140D0;
            Dispatcher.Call(c, m, 0x80083A04);
            // lui      a0,0x800b
            c.A0 = 0x800B0000;
            // addiu    a0,a0,-0x72a0
            c.A0 = unchecked(c.A0 - 0x72A0);
            // jal      0x8006eb54
            c.RA = 0x800140DC;
            Dispatcher.Call(c, m, 0x8006EB54);
            // lui      a0,0x8004
            c.A0 = 0x80040000;
            // addiu    a0,a0,0x55dc
            c.A0 = unchecked(c.A0 + 0x55DC);
            // addiu    a1,zero,0x160
            c.A1 = 0 + 0x160;
            // addiu    a2,zero,0
            c.A2 = 0 + 0;
            // addiu    a3,zero,0x80
            c.A3 = 0 + 0x80;
            // lui      v0,0x800b
            c.V0 = 0x800B0000;
            // sw       a0,-0x72a4(v0)
            m.WriteU32(c.V0 - 0x72A4, c.A0);
            // addiu    v0,zero,0x1e0
            c.V0 = 0 + 0x1E0;
            // sw       v0,0x10(sp)
            m.WriteU32(c.SP + 0x10, c.V0);
            // move     v0,a1
            c.V0 = c.A1;
            // sw       v0,0x14(sp)
            m.WriteU32(c.SP + 0x14, c.V0);
            // addiu    v0,zero,0x1e1
            c.V0 = 0 + 0x1E1;
            // sw       v0,0x18(sp)
            m.WriteU32(c.SP + 0x18, c.V0);
            // jal      0x8006ebf0
            c.RA = 0x80014114;
            // 0x800455DC is also stored at 0x800A8D5C, the word just below the 0x8006EB54
            // argument. Besides the register arguments, three stack words, 0x1E0, 0x160 and 0x1E1,
            // are passed at 0x10 to 0x18.
            Dispatcher.Call(c, m, 0x8006EBF0);
            // lui      a0,0x800f
            c.A0 = 0x800F0000;
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // addiu    a0,a0,-0x2a8
            c.A0 = unchecked(c.A0 - 0x2A8);
            // sw       zero,0x238(t0)
            m.WriteU32(c.T0 + 0x238, 0U);
            // jal      0x800136f0
            c.RA = 0x80014128;
            // base+0x238 is cleared before this call. base+0x1CC and base+0x212 are cleared after
            // it, before the handler is chosen.
            Dispatcher.Call(c, m, 0x800136F0);
            // lw       t0,0x68(sp)
            c.T0 = m.ReadU32(c.SP + 0x68);
            // lb       v0,0x210(t0)
            c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 0x210);
            // sw       zero,0x1cc(t0)
            m.WriteU32(c.T0 + 0x1CC, 0U);
            // sh       zero,0x212(t0)
            m.WriteU16(c.T0 + 0x212, (ushort)0);
            // sll      v0,v0,0x2
            c.V0 = c.V0 << 2;
            // addu     v0,t0,v0
            c.V0 = unchecked(c.T0 + c.V0);
            // lw       v1,0x1d0(v0)
            c.V1 = m.ReadU32(c.V0 + 0x1D0);
            // lb       v0,0x210(t0)
            c.V0 = (uint)(sbyte)m.ReadU8(c.T0 + 0x210);
            // sll      v0,v0,0x2
            c.V0 = c.V0 << 2;
            // addu     v0,t0,v0
            c.V0 = unchecked(c.T0 + c.V0);
            // sw       v1,0x1c8(t0)
            m.WriteU32(c.T0 + 0x1C8, c.V1);
            // lw       v0,0x1d0(v0)
            c.V0 = m.ReadU32(c.V0 + 0x1D0);
            // lw       v0,0x0(v0)
            c.V0 = m.ReadU32(c.V0 + 0x0);
            if (c.V0 == 0)
            {
                // move     a0,t0
                c.A0 = c.T0;
            }
            else
            {
                // move     a0,t0
                c.A0 = c.T0;
                // move     a1,zero
                c.A1 = 0 + 0;
                // jalr     v0
                c.RA = 0x8001417C;
                // The handler is called with the screen base in a0 and zero in a1. t0 is reloaded
                // afterwards because the handler may change it. On the no-handler path t0 still
                // holds the base.
                Dispatcher.Call(c, m, c.V0);
                // lw       t0,0x68(sp)
                c.T0 = m.ReadU32(c.SP + 0x68);
            }
            // sw       zero,0x220(t0)
            m.WriteU32(c.T0 + 0x220, 0U);
            // lw       ra,0x64(sp)
            c.RA = m.ReadU32(c.SP + 0x64);
            // lw       fp,0x60(sp)
            c.FP = m.ReadU32(c.SP + 0x60);
            // lw       s7,0x5c(sp)
            c.S7 = m.ReadU32(c.SP + 0x5C);
            // lw       s6,0x58(sp)
            c.S6 = m.ReadU32(c.SP + 0x58);
            // lw       s5,0x54(sp)
            c.S5 = m.ReadU32(c.SP + 0x54);
            // lw       s4,0x50(sp)
            c.S4 = m.ReadU32(c.SP + 0x50);
            // lw       s3,0x4c(sp)
            c.S3 = m.ReadU32(c.SP + 0x4C);
            // lw       s2,0x48(sp)
            c.S2 = m.ReadU32(c.SP + 0x48);
            // lw       s1,0x44(sp)
            c.S1 = m.ReadU32(c.SP + 0x44);
            // lw       s0,0x40(sp)
            c.S0 = m.ReadU32(c.SP + 0x40);
            // addiu    sp,sp,0x68
            c.SP = unchecked(c.SP + 0x68);
        }
    }
    /// <summary>
    /// Per-tick entry for the arcade screen. The direct race hook runs first and can return false
    /// to skip both the tick and the answer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_ovr3_arcade_screen_tick_car_requests_and_say_whether_to_continue(CpuContext c, IMemory m)
    {
        if (!PreHook.Run(GT2Port.Multiplayer.DirectRace.ScreenAsks, c, m)) return;
        gt2_ovr3_arcade_screen_tick_car_requests_and_say_whether_to_continue_Impl(c, m);
        // Runs only after the tick itself, so it sees the state that the tick left.
        GT2Port.Multiplayer.DirectRace.ScreenAnswered(c, m);
    }
}
