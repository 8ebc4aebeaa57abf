/*
 * Records a chosen value for one of up to 23 settings in a record whose base pointer arrives in
 * A0, then applies that value through a handler. The main entry saves S0, S1 and RA in a 48-byte
 * stack frame and keeps the record base in S0 and the chosen index from A2 in S1. It uses A1 to
 * select an address from a four-byte table at 0x8008F870, and each handler maps that address to a
 * per-setting table and a destination field. Some handlers also call the routine at 0x80076240
 * with A0 = kind, A1 = block pointer, A2 = record base. Each handler expects the frame and S0/S1
 * built by the main entry, and the inline cases and entry_* methods each run RaceFunc3Epilogue
 * once at the end.
 */
using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;

namespace Recompiled;

public static partial class GranTurismo2
{
    // Reads the halfword at table[S1] (4-byte stride from S0) and stores it into the given field of S0.
    private static void RaceFunc3StoreSlot(CpuContext c, IMemory m, uint tableOffset, uint fieldOffset)
    {
        // The table holds four-byte slots, so the index is scaled by 4; for example S1 = 3 with
        // entry_8005EB40 reads S0 + 12 + 2784 = S0 + 2796 and writes to S0 + 4.
        c.V0 = c.S0 + (c.S1 << 2);
        c.V0 = m.ReadU16(c.V0 + tableOffset);
        // Only the low 16 bits of the loaded value are stored, so the field mirrors the table slot
        // exactly.
        m.WriteU16(c.S0 + fieldOffset, (ushort)c.V0);
    }

    // Prepares the arguments for the setting handler and stores the selected table value.
    private static void RaceFunc3LoadSlot(CpuContext c, IMemory m, uint kind, uint block, uint tableOffset, uint fieldOffset)
    {
        c.A0 = kind;
        c.A1 = c.S0 + block;
        // This is the same slot address that RaceFunc3StoreSlot computes, but it is written
        // straight into V0 instead of going through an intermediate sum.
        c.V0 = m.ReadU16(c.S0 + (c.S1 << 2) + tableOffset);
        c.A2 = c.S0;
        // The field is written before the caller invokes RaceFunc3CallSetter, so the new value is
        // already in memory when the setter runs with A0, A1 and A2 as prepared above.
        m.WriteU16(c.S0 + fieldOffset, (ushort)c.V0);
    }

    private static void RaceFunc3CallSetter(CpuContext c, IMemory m, uint returnAddress)
    {
        // Overwriting RA here is why the prologue saved the caller's RA at SP + 40, where
        // RaceFunc3Epilogue restores it after any number of setter calls.
        c.RA = returnAddress;
        Dispatcher.Call(c, m, 0x80076240u);
    }

    private static void RaceFunc3Epilogue(CpuContext c, IMemory m)
    {
        // Reloads the three slots the prologue wrote at SP + 32, 36 and 40, then releases the
        // 48-byte frame; running it twice or skipping it would leave SP and the saved registers
        // wrong for the caller.
        c.RA = m.ReadU32(c.SP + 40u);
        c.S1 = m.ReadU32(c.SP + 36u);
        c.S0 = m.ReadU32(c.SP + 32u);
        c.SP += 48u;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void gt2_main_shared_gt_race_func3(CpuContext c, IMemory m)
    {
        // The frame is 48 bytes, with the saved registers at +32..+43 and scratch space at
        // +16..+31 used by entry_8005EBB8.
        c.SP -= 48u;
        m.WriteU32(c.SP + 32u, c.S0);
        c.S0 = c.A0;
        m.WriteU32(c.SP + 36u, c.S1);
        c.S1 = c.A2;
        // Halfword array indexed by A1; for A1 = 5 the index value lands at S0 + 10 + 6064 = S0 +
        // 6074, and this store happens even when A1 is 23 or more.
        c.V0 = (c.A1 << 1) + c.S0;
        m.WriteU32(c.SP + 40u, c.RA);
        m.WriteU16(c.V0 + 6064u, (ushort)c.S1);
        c.V0 = 0x80090000u;
        // The unsigned compare sends every A1 of 23 or more straight to the epilogue without any
        // handler.
        if (c.A1 < 23u)
        {
            c.V0 = 0x8008F870u;
            // Table entries are four bytes, so A1 = 2 reads the address stored at 0x8008F878.
            c.V1 = (c.A1 << 2) + c.V0;
            c.V0 = m.ReadU32(c.V1);
            // Cases that call an entry_* method return immediately because those methods run the
            // epilogue themselves, while inline cases break so the shared epilogue below runs.
            switch (c.V0)
            {
                case 0x8005EB0Cu: entry_8005EB0C(c, m); return;
                case 0x8005EB40u: entry_8005EB40(c, m); return;
                case 0x8005EB54u: entry_8005EB54(c, m); return;
                case 0x8005EB7Cu: entry_8005EB7C(c, m); return;
                case 0x8005EB90u: entry_8005EB90(c, m); return;
                case 0x8005EBA4u: entry_8005EBA4(c, m); return;
                case 0x8005EBB8u: entry_8005EBB8(c, m); return;
                case 0x8005EC50u: entry_8005EC50(c, m); return;
                case 0x8005EC64u: entry_8005EC64(c, m); return;
                case 0x8005EC78u: entry_8005EC78(c, m); return;
                case 0x8005EC8Cu: entry_8005EC8C(c, m); return;
                case 0x8005ECA0u: entry_8005ECA0(c, m); return;
                case 0x8005ECB4u: entry_8005ECB4(c, m); return;
                case 0x8005ECC8u: entry_8005ECC8(c, m); return;
                case 0x8005ED04u: entry_8005ED04(c, m); return;
                case 0x8005ED18u: entry_8005ED18(c, m); return;
                case 0x8005ED50u: entry_8005ED50(c, m); return;
                case 0x8005ED64u: entry_8005ED64(c, m); return;
                case 0x8005ED78u:
                    RaceFunc3StoreSlot(c, m, 5440u, 26u);
                    break;
                case 0x8005ED8Cu:
                    // Kind 5 with a 28-byte block stride; for S1 = 2 the block is S0 + 5512 and
                    // the value comes from S0 + 8 + 5596.
                    RaceFunc3LoadSlot(c, m, 5u, c.S1 * 28u + 5456u, 5596u, 28u);
                    RaceFunc3CallSetter(c, m, 0x8005EE38u);
                    break;
                case 0x8005EDBCu:
                    RaceFunc3LoadSlot(c, m, 27u, c.S1 * 16u + 5616u, 5648u, 52u);
                    RaceFunc3CallSetter(c, m, 0x8005EE38u);
                    break;
                case 0x8005EDE4u:
                    RaceFunc3LoadSlot(c, m, 28u, c.S1 * 16u + 5656u, 5688u, 54u);
                    RaceFunc3CallSetter(c, m, 0x8005EE38u);
                    break;
                case 0x8005EE0Cu:
                    RaceFunc3LoadSlot(c, m, 21u, c.S1 * 32u + 5696u, 5888u, 20u);
                    RaceFunc3CallSetter(c, m, 0x8005EE38u);
                    break;
                default:
                    // An unmatched address is called through the dispatcher and this method
                    // returns without reaching the epilogue call below.
                    Dispatcher.Call(c, m, c.V0);
                    return;
            }
        }
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EB0C(CpuContext c, IMemory m)
    {
        // Block stride is 76 bytes per index, and the value table starts at 2744, with the field
        // at offset 18.
        RaceFunc3LoadSlot(c, m, 18u, c.S1 * 76u + 2440u, 2744u, 18u);
        RaceFunc3CallSetter(c, m, 0x8005EE38u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EB40(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 2784u, 4u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EB54(CpuContext c, IMemory m)
    {
        RaceFunc3LoadSlot(c, m, 1u, c.S1 * 16u + 2792u, 2824u, 6u);
        RaceFunc3CallSetter(c, m, 0x8005EE38u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EB7C(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 2992u, 22u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EB90(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 3912u, 24u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EBA4(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 1672u, 56u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EBB8(CpuContext c, IMemory m)
    {
        // Applies the value like the other setter cases, but continues with more work after the
        // setter instead of finishing.
        RaceFunc3LoadSlot(c, m, 17u, c.S1 * 36u + 4632u, 4776u, 16u);
        RaceFunc3CallSetter(c, m, 0x8005EBE8u);
        c.A0 = c.S0;
        c.A1 = c.S1;
        c.RA = 0x8005EBF4u;
        // Called with the record base and index; its result in V0 decides whether the extra fields
        // below are refreshed.
        Dispatcher.Call(c, m, 0x8005EAA4u);
        c.A0 = c.S0;
        if (c.V0 != 0u)
        {
            // The callee receives the 16-byte scratch area at SP + 16, which fits exactly below
            // the saved S0 slot at SP + 32.
            c.A1 = c.SP + 16u;
            c.RA = 0x8005EC04u;
            Dispatcher.Call(c, m, 0x8005E93Cu);
            c.A1 = 0u;
            c.A0 = c.SP + 16u;
            c.V1 = c.S0;
            // Copies eight halfwords from the scratch area to S0 + 60 through S0 + 74; A1 reaches
            // 8 after the eighth write and the loop exits before V1 advances again.
            while (true)
            {
                c.V0 = m.ReadU16(c.A0);
                c.A0 += 2u;
                c.A1 += 1u;
                m.WriteU16(c.V1 + 60u, (ushort)c.V0);
                c.V0 = c.A1 < 8u ? 1u : 0u;
                if (c.V0 == 0u)
                {
                    break;
                }
                c.V1 += 2u;
                Irq.Poll(c, m);
            }
            // Copies one byte and three halfwords into the block at S0 + 123..129, taking two of
            // them from the S0 + 6070 area.
            c.V0 = m.ReadU8(c.S0 + 78u);
            c.V1 = m.ReadU16(c.S0 + 76u);
            c.A0 = m.ReadU16(c.S0 + 6070u);
            c.A1 = m.ReadU16(c.S0 + 6072u);
            m.WriteU8(c.S0 + 123u, (byte)c.V0);
            m.WriteU16(c.S0 + 124u, (ushort)c.V1);
            m.WriteU16(c.S0 + 126u, (ushort)c.A0);
            m.WriteU16(c.S0 + 128u, (ushort)c.A1);
        }
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EC50(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 4856u, 44u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EC64(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 4920u, 42u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EC78(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 4960u, 46u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005EC8C(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 4992u, 36u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ECA0(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 5024u, 30u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ECB4(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 5056u, 32u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ECC8(CpuContext c, IMemory m)
    {
        // Uses slot 0 of the kind-12 tables rather than the S1-indexed slot, so field 40 and field
        // 50 are reset to their first entries.
        c.A0 = 12u;
        c.A1 = c.S0 + 5160u;
        c.V0 = m.ReadU16(c.S0 + 5260u);
        c.A2 = c.S0;
        m.WriteU16(c.S0 + 40u, (ushort)c.V0);
        RaceFunc3CallSetter(c, m, 0x8005ECE0u);
        c.V0 = m.ReadU16(c.S0 + 5316u);
        // Clears two halfwords before the S1-indexed value for field 38 is stored.
        m.WriteU16(c.S0 + 6094u, 0);
        m.WriteU16(c.S0 + 6096u, 0);
        m.WriteU16(c.S0 + 50u, (ushort)c.V0);
        RaceFunc3StoreSlot(c, m, 5112u, 38u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ED04(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 5152u, 34u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ED18(CpuContext c, IMemory m)
    {
        // Mirrors entry_8005ECC8: field 38 is reset to slot 0 of its table, while the kind-12
        // value is taken from slot S1.
        c.V1 = m.ReadU16(c.S0 + 5112u);
        m.WriteU16(c.S0 + 6090u, 0);
        m.WriteU16(c.S0 + 38u, (ushort)c.V1);
        // Block stride is 20 bytes; for S1 = 1 the block is S0 + 5180 and the value comes from S0
        // + 4 + 5260.
        RaceFunc3LoadSlot(c, m, 12u, c.S1 * 20u + 5160u, 5260u, 40u);
        RaceFunc3CallSetter(c, m, 0x8005EE38u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ED50(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 5316u, 50u);
        RaceFunc3Epilogue(c, m);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void entry_8005ED64(CpuContext c, IMemory m)
    {
        RaceFunc3StoreSlot(c, m, 5376u, 48u);
        RaceFunc3Epilogue(c, m);
    }
}
