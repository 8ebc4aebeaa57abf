/*
 * Guest routines working on CPU context and memory: entry_8002002C walks a 32-bit mask from A2,
 * calling 0x8001f7f8 with A0 and a word from the table at A1+280 for each set bit, then once more
 * for entry 32; entry_800200BC adds A1 to eleven consecutive words starting at A0.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Memory;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;

namespace Recompiled;
public static partial class GranTurismo2 {
[MethodImpl(MethodImplOptions.NoInlining)]public static void entry_8002002C(CpuContext c, IMemory m) {
    c.SP=c.SP-40;
    m.WriteU32(c.SP+28,c.S3);
    c.S3=c.A0;
    m.WriteU32(c.SP+32,c.S4);
    c.S4=c.A1;
    m.WriteU32(c.SP+24,c.S2);
    c.S2=c.A2;
    m.WriteU32(c.SP+16,c.S0);
    c.S0=0;
    m.WriteU32(c.SP+20,c.S1);
    c.S1=c.S4;
    m.WriteU32(c.SP+36,c.RA);
// Bit i of S2 selects table word i, and S1 points at A1+280+4*i; for example, mask 5 makes calls
// with entries 0 and 2.
while (true) {
    c.V0=c.S2&1;
    if (c.V0!=0) {
        c.A1=m.ReadU32(c.S1+280);
        c.A0=c.S3;
        c.RA=0x80020074;
        Dispatcher.Call(c, m, 0x8001f7f8);
    }
    c.S1=c.S1+4;
    c.S0=c.S0+1;
    c.V0=(uint)((int)c.S0<32?1:0);
    // The loop exits after index 31 with S0=32, so the call below reads A1+408 whatever the mask
    // is.
    if (c.V0==0) break;
    c.S2=c.S2>>1;
    // Poll Interrupts
    Irq.Poll(c, m);
}
    c.S2=c.S2>>1;
    c.V0=c.S0<<2;
    c.V0=c.S4+c.V0;
    c.A1=m.ReadU32(c.V0+280);
    c.A0=c.S3;
    c.RA=0x8002009c;
    Dispatcher.Call(c, m, 0x8001f7f8);
    c.RA=m.ReadU32(c.SP+36);
    c.S4=m.ReadU32(c.SP+32);
    c.S3=m.ReadU32(c.SP+28);
    c.S2=m.ReadU32(c.SP+24);
    c.S1=m.ReadU32(c.SP+20);
    c.S0=m.ReadU32(c.SP+16);
    c.SP=c.SP+40;
    return;
}[MethodImpl(MethodImplOptions.NoInlining)]public static void entry_800200BC(CpuContext c, IMemory m) {
    c.V0=m.ReadU32(c.A0);
    c.A2=0;
    c.V0=c.V0+c.A1;
    m.WriteU32(c.A0,c.V0);
// This loop covers offsets 4 to 32; with the adds at offsets 0, 36 and 40, every word from A0 to
// A0+40 gains A1.
while (true) {
    c.V0=(uint)((int)c.A2<8?1:0);
    c.V1=c.A2<<2;
    if (c.V0==0) break;
    c.V1=c.V1+c.A0;
    c.V1=c.V1+4;
    c.V0=m.ReadU32(c.V1);
    c.A2=c.A2+1;
    c.V0=c.V0+c.A1;
    m.WriteU32(c.V1,c.V0);
    // Poll Interrupts
    Irq.Poll(c, m);
}
    c.V0=m.ReadU32(c.A0+36);
    c.V1=m.ReadU32(c.A0+40);
    c.V0=c.V0+c.A1;
    c.V1=c.V1+c.A1;
    m.WriteU32(c.A0+36,c.V0);
    m.WriteU32(c.A0+40,c.V1);
    return;
}
}
