using System.Runtime.CompilerServices;
using RecompOne.Runtime.Context;
using RecompOne.Runtime.Dispatch;
using RecompOne.Runtime.Interrupts;
using RecompOne.Runtime.Memory;
namespace Recompiled {
    public static partial class GranTurismo2 {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void start(CpuContext c, IMemory m) {
            // The save area is at 0x80091144. A0 and A1 go to 0x8009113C and 0x80091140, S0 to S7
            // start at 0x80091144, and GP, SP, FP and RA sit at 0x80091164, 0x80091168, 0x8009116C
            // and 0x80091170.
            c.V0 = 0x80090000; // lui $v0, 0x8009                ; start
            c.V0 = (uint)((int)c.V0 + 4420); // addiu $v0, $v0, 0x1144        ; start+4
            c.V1 = 0x800B0000; // lui $v1, 0x800B                ; start+8
            // This reads the word at 0x800B0000 - 0x733C = 0x800A8CC4. When it is nonzero it
            // becomes the new stack pointer. When it is zero, the caller's stack stays in use.
            c.V1 = m.ReadU32(c.V1 - 29500); // lw $v1, -0x733C($v1)           ; start+12
            m.WriteU32(c.V0 - 8, c.A0); // sw $a0, -8($v0)                ; start+16
            m.WriteU32(c.V0 - 4, c.A1); // sw $a1, -4($v0)                ; start+20
            m.WriteU32(c.V0, c.S0); // sw $s0, 0($v0)                 ; start+24
            m.WriteU32(c.V0 + 4, c.S1); // sw $s1, 4($v0)                 ; start+28
            m.WriteU32(c.V0 + 8, c.S2); // sw $s2, 8($v0)                 ; start+32
            m.WriteU32(c.V0 + 12, c.S3); // sw $s3, 0xC($v0)               ; start+36
            m.WriteU32(c.V0 + 16, c.S4); // sw $s4, 0x10($v0)              ; start+40
            m.WriteU32(c.V0 + 20, c.S5); // sw $s5, 0x14($v0)              ; start+44
            m.WriteU32(c.V0 + 24, c.S6); // sw $s6, 0x18($v0)              ; start+48
            m.WriteU32(c.V0 + 28, c.S7); // sw $s7, 0x1C($v0)              ; start+52
            m.WriteU32(c.V0 + 32, c.GP); // sw $gp, 0x20($v0)              ; start+56
            // The caller's SP is stored before any switch, so the reload at the end returns to the
            // caller's stack on both paths.
            if (c.V1 == 0) {
                m.WriteU32(c.V0 + 36, c.SP); // sw $sp, 0x24($v0)
            } else {
                m.WriteU32(c.V0 + 36, c.SP); // sw $sp, 0x24($v0)
                c.SP = c.V1; // or $sp, $v1, $zero             ; start+68
            }
            m.WriteU32(c.V0 + 40, c.FP); // sw $fp, 0x28($v0)              ; start+72
            m.WriteU32(c.V0 + 44, c.RA); // sw $ra, 0x2C($v0)              ; start+76
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18          ; start+80
            // The zeroed region runs from 0x801C93B0 up to 0x801F0D60, exclusive: 0x279B0 bytes,
            // or 40556 words. It begins exactly where the fill in gt2_sysinit_task0 ends.
            c.V0 = 0x801F0000; // lui $v0, 0x801F                ; start+84
            c.V0 = (uint)((int)c.V0 + 3424); // addiu $v0, $v0, 0xD60         ; start+88
            c.V1 = 0x801D0000; // lui $v1, 0x801D                ; start+92
            c.V1 = (uint)((int)c.V1 + -27728); // addiu $v1, $v1, -0x6C50        ; start+96
            if (c.V0 == c.V1) {
                m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
            } else {
                m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)
                // The loop walks down one word at a time and stops only on equality. The two
                // bounds must differ by a multiple of 4, or V0 steps past V1. Equal bounds clear
                // nothing.
                for (;;) {
                    c.V0 = (uint)((int)c.V0 + -4); // addiu $v0, $v0, -4            ; start+104
                    if (c.V0 == c.V1) break;
                    m.WriteU32(c.V0, 0); // sw $zero, 0($v0)
                    // Interrupts are serviced between words during this long clear.
                    Irq.Poll(c, m);
                }
                // The break skips the store inside the loop, so the lowest word, at 0x801C93B0, is
                // cleared here.
                m.WriteU32(c.V0, 0); // sw $zero, 0($v0)
            }
            c.RA = 0x8005D680;
            Dispatcher.Call(c, m, 0x8008CE08); // jal 0x8008CE08                 ; start+116
            c.V0 = 0x80090000; // lui $v0, 0x8009                ; start+120
            c.V1 = 0x80090000; // lui $v1, 0x8009                ; start+124
            // A0 and A1 are reloaded from the save area because the call at 0x8008CE08 may have
            // changed them.
            c.A0 = m.ReadU32(c.V0 + 4412); // lw $a0, 0x113C($v0)            ; start+128
            c.A1 = m.ReadU32(c.V1 + 4416); // lw $a1, 0x1140($v1)            ; start+132
            c.RA = 0x8005D698;
            Dispatcher.Call(c, m, 0x8005D6E0); // jal 0x8005D6E0                 ; start+140
            // The result of 0x8005D6E0 becomes the only argument to 0x80085974.
            c.A0 = c.V0; // or $a0, $v0, $zero             ; start+144
            c.RA = 0x8005D6A0;
            Dispatcher.Call(c, m, 0x80085974); // jal 0x80085974                 ; start+152
            c.V0 = 0x80090000; // lui $v0, 0x8009                ; start+156
            c.V0 = (uint)((int)c.V0 + 4420); // addiu $v0, $v0, 0x1144        ; start+160
            c.S0 = m.ReadU32(c.V0); // lw $s0, 0($v0)                 ; start+164
            c.S1 = m.ReadU32(c.V0 + 4); // lw $s1, 4($v0)                 ; start+168
            c.S2 = m.ReadU32(c.V0 + 8); // lw $s2, 8($v0)                 ; start+172
            c.S3 = m.ReadU32(c.V0 + 12); // lw $s3, 0xC($v0)               ; start+176
            c.S4 = m.ReadU32(c.V0 + 16); // lw $s4, 0x10($v0)              ; start+180
            c.S5 = m.ReadU32(c.V0 + 20); // lw $s5, 0x14($v0)              ; start+184
            c.S6 = m.ReadU32(c.V0 + 24); // lw $s6, 0x18($v0)              ; start+188
            c.S7 = m.ReadU32(c.V0 + 28); // lw $s7, 0x1C($v0)              ; start+192
            c.GP = m.ReadU32(c.V0 + 32); // lw $gp, 0x20($v0)              ; start+196
            // Loading SP from the save area drops the 24-byte frame and any stack switch in one
            // step. All these loads are based on V0, so their order among themselves does not
            // matter.
            c.SP = m.ReadU32(c.V0 + 36); // lw $sp, 0x24($v0)              ; start+200
            c.RA = m.ReadU32(c.V0 + 44); // lw $ra, 0x2C($v0)              ; start+204
            c.FP = m.ReadU32(c.V0 + 40); // lw $fp, 0x28($v0)              ; start+208
            // The return value is whatever A0 holds after 0x80085974 returns.
            c.V0 = c.A0; // or $v0, $a0, $zero             ; start+212
            return;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main+4
            c.RA = 0x8005D6F0;
            Dispatcher.Call(c, m, 0x80085A98); // jal 0x80085A98                ; gt2_main+12
            c.RA = 0x8005D6F8;
            Dispatcher.Call(c, m, 0x80010E14); // jal 0x80010E14                ; gt2_main+20
            c.RA = 0x8005D700;
            Dispatcher.Call(c, m, 0x8005D9F0); // jal 0x8005D9F0                ; gt2_main+28
            c.A0 = 5; // addiu $a0, $zero, 5            ; gt2_main+32
            c.RA = 0x8005D708;
            Dispatcher.Call(c, m, 0x8005DA3C); // jal 0x8005DA3C                ; gt2_main+40
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main+44
            c.V0 = 0; // or $v0, $zero, $zero           ; gt2_main+48
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main+52
            return;
        }

        // gt2_main_shared_arcaderace_func32 — function entry, $a0 = index
        // Passes the u16 at &table[index] on in $a0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func32(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_shared_arcaderace_func32+0
            c.V0 = 0x801E0000; // lui $v0, 0x801E                ; gt2_main_shared_arcaderace_func32+4
            // The u16 table is at 0x801E2EF0. Example: index 3 reads 0x801E2EF6, and lhu
            // zero-extends the value.
            c.V0 = (uint)((int)c.V0 + 12016); // addiu $v0, $v0, 0x2EF0        ; gt2_main_shared_arcaderace_func32+8
            c.A0 = c.A0 << 1; // sll $a0, $a0, 1                ; gt2_main_shared_arcaderace_func32+12
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0             ; gt2_main_shared_arcaderace_func32+16
            // RA is saved because the call below overwrites it.
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_shared_arcaderace_func32+20
            c.A0 = m.ReadU16(c.A0); // lhu $a0, 0($a0)                ; gt2_main_shared_arcaderace_func32+24
            c.RA = 0x8005D73C;
            Dispatcher.Call(c, m, 0x8005D74C); // jal 0x8005D74C                ; gt2_main_shared_arcaderace_func32+32
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_shared_arcaderace_func32+36
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_shared_arcaderace_func32+40
            return;
        }

        // gt2_main_vol_get_file_data_sector_offset — VOL lookup.
        // Returns the queried row's table value in sectors.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vol_get_file_data_sector_offset(CpuContext c, IMemory m) {
            // When the hook returns false, the lookup is skipped and V0 keeps whatever the hook
            // left there.
            if (!PreHook.Run(GT2Port.LoadTrace.Reading, c, m)) return;
            gt2_main_vol_get_file_data_sector_offset_Impl(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vol_get_file_data_sector_offset_Impl(CpuContext c, IMemory m) {
            // Values are read from 0x801E35F0 + 16 + index * 4, so entry 0 sits at 0x801E3600.
            c.V0 = 0x801E0000; // lui $v0, 0x801E                ; gt2_main_vol_get_file_data_sector_offset+0
            c.V0 = (uint)((int)c.V0 + 13808); // addiu $v0, $v0, 0x35F0        ; gt2_main_vol_get_file_data_sector_offset+4
            c.A0 = c.A0 << 2; // sll $a0, $a0, 2                ; gt2_main_vol_get_file_data_sector_offset+8
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0             ; gt2_main_vol_get_file_data_sector_offset+12
            c.V0 = m.ReadU32(c.A0 + 16); // lw $v0, 0x10($a0)              ; gt2_main_vol_get_file_data_sector_offset+16
            // Dividing by 2048 truncates. 0x5000 gives sector 10, and so does 0x57FF.
            c.V0 = c.V0 >> 11; // srl $v0, $v0, 0xB              ; gt2_main_vol_get_file_data_sector_offset+20
            return;
        }

        // gt2_main_shared_arcaderace_func33 — function entry, $a0 = index
        // Passes the u16 at &table[index] on in $a0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_arcaderace_func33(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_shared_arcaderace_func33+0
            c.V0 = 0x801E0000; // lui $v0, 0x801E                ; gt2_main_shared_arcaderace_func33+4
            // This is the same u16 table as gt2_main_shared_arcaderace_func32; only the routine
            // called differs.
            c.V0 = (uint)((int)c.V0 + 12016); // addiu $v0, $v0, 0x2EF0        ; gt2_main_shared_arcaderace_func33+8
            c.A0 = c.A0 << 1; // sll $a0, $a0, 1                ; gt2_main_shared_arcaderace_func33+12
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0             ; gt2_main_shared_arcaderace_func33+16
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_shared_arcaderace_func33+20
            c.A0 = m.ReadU16(c.A0); // lhu $a0, 0($a0)                ; gt2_main_shared_arcaderace_func33+24
            c.RA = 0x8005D78C;
            Dispatcher.Call(c, m, 0x8005D79C); // jal 0x8005D79C                ; gt2_main_shared_arcaderace_func33+32
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_shared_arcaderace_func33+36
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_shared_arcaderace_func33+40
            return;
        }

        // gt2_main_vol_get_file_data_length
        // A0 = index
        // Returns v0 = aligned extent length
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_vol_get_file_data_length(CpuContext c, IMemory m) {
            // The length is the next entry rounded down to 2048, minus this entry. Example:
            // entries 0x1000 and 0x1A40 give 0x1800 - 0x1000 = 0x800.
            c.V0 = 0x801E0000; // lui $v0, 0x801E                ; gt2_main_vol_get_file_data_length+0
            c.V0 = (uint)((int)c.V0 + 13808); // addiu $v0, $v0, 0x35F0        ; gt2_main_vol_get_file_data_length+4
            c.V1 = c.A0 << 2; // sll $v1, $a0, 2                ; gt2_main_vol_get_file_data_length+8
            c.V1 = (uint)((int)c.V1 + (int)c.V0); // addu $v1, $v1, $v0             ; gt2_main_vol_get_file_data_length+12
            c.A0 = (uint)((int)c.A0 + 1); // addiu $a0, $a0, 1              ; gt2_main_vol_get_file_data_length+16
            c.A0 = c.A0 << 2; // sll $a0, $a0, 2                ; gt2_main_vol_get_file_data_length+20
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0             ; gt2_main_vol_get_file_data_length+24
            // -0x800 is 0xFFFFF800, which clears the low 11 bits.
            c.A1 = 0xFFFFF800; // addiu $a1, $zero, -0x800       ; gt2_main_vol_get_file_data_length+28
            c.V0 = m.ReadU32(c.A0 + 16); // lw $v0, 0x10($a0)              ; gt2_main_vol_get_file_data_length+32
            c.V1 = m.ReadU32(c.V1 + 16); // lw $v1, 0x10($v1)              ; gt2_main_vol_get_file_data_length+36
            c.V0 = c.V0 & c.A1; // and $v0, $v0, $a1              ; gt2_main_vol_get_file_data_length+40
            // The subtraction is unchecked, so a next entry below this one wraps to a large
            // unsigned result.
            c.V0 = (uint)((int)c.V0 - (int)c.V1); // subu $v0, $v0, $v1             ; gt2_main_vol_get_file_data_length+44
        }

        // gt2_main_cd_read
        // A1 = legacy-packed sector+count arg
        // Returns whatever the final dispatch range leaves in v0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_cd_read(CpuContext c, IMemory m) {
            // Shifting up by 11 and arithmetic-shifting back takes the low 21 bits of A1 as a
            // signed sector delta. 0x001FFFFF becomes -1, and bits above bit 20 are dropped.
            c.A1 = c.A1 << 11; // sll $a1, $a1, 0xB              ; gt2_main_cd_read+0
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_cd_read+4
            c.V0 = 0x801D0000; // lui $v0, 0x801D               ; gt2_main_cd_read+8
            c.V1 = (uint)((int)c.A1 >> 11); // sra $v1, $a1, 0xB             ; gt2_main_cd_read+12
            // The word at 0x801C93E8 is added to that delta as a sector base, and the sum is
            // shifted up by 11. Example: base 100 and A1 = 5 give 105 << 11 = 0x34800.
            c.V0 = m.ReadU32(c.V0 - 27672); // lw $v0, -0x6C18($v0)          ; gt2_main_cd_read+16
            c.A1 = c.A1 & 2047; // andi $a1, $a1, 0x7FF           ; gt2_main_cd_read+20
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_cd_read+24
            c.V0 = (uint)((int)c.V0 + (int)c.V1); // addu $v0, $v0, $v1            ; gt2_main_cd_read+28
            c.V0 = c.V0 << 11; // sll $v0, $v0, 0xB             ; gt2_main_cd_read+32
            c.A1 = c.V0 | c.A1; // or $a1, $v0, $a1               ; gt2_main_cd_read+36
            c.RA = 0x8005D7FC;
            Dispatcher.Call(c, m, 0x8007AB78); // jal 0x8007AB78                ; gt2_main_cd_read+44
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_cd_read+48
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_cd_read+52
            return;
        }

        // gt2_main_shared_racegtarcade_func60
        // A1 = legacy-packed sector+count arg
        // Returns whatever the final dispatch range leaves in v0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func60(CpuContext c, IMemory m) {
            // This uses the same packing as gt2_main_cd_read but dispatches to 0x8007AD20.
            c.A1 = c.A1 << 11; // sll $a1, $a1, 0xB              ; gt2_main_shared_racegtarcade_func60+0
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_shared_racegtarcade_func60+4
            c.V0 = 0x801D0000; // lui $v0, 0x801D               ; gt2_main_shared_racegtarcade_func60+8
            c.V1 = (uint)((int)c.A1 >> 11); // sra $v1, $a1, 0xB             ; gt2_main_shared_racegtarcade_func60+12
            c.V0 = m.ReadU32(c.V0 - 27672); // lw $v0, -0x6C18($v0)          ; gt2_main_shared_racegtarcade_func60+16
            c.A1 = c.A1 & 2047; // andi $a1, $a1, 0x7FF           ; gt2_main_shared_racegtarcade_func60+20
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_shared_racegtarcade_func60+24
            c.V0 = (uint)((int)c.V0 + (int)c.V1); // addu $v0, $v0, $v1            ; gt2_main_shared_racegtarcade_func60+28
            c.V0 = c.V0 << 11; // sll $v0, $v0, 0xB             ; gt2_main_shared_racegtarcade_func60+32
            c.A1 = c.V0 | c.A1; // or $a1, $v0, $a1               ; gt2_main_shared_racegtarcade_func60+36
            c.RA = 0x8005D838;
            Dispatcher.Call(c, m, 0x8007AD20); // jal 0x8007AD20                ; gt2_main_shared_racegtarcade_func60+44
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_shared_racegtarcade_func60+48
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_shared_racegtarcade_func60+52
            return;
        }

        // entry_8005D810
        // A1 = legacy-packed sector+count arg
        // Returns whatever the final dispatch range leaves in v0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005D810(CpuContext c, IMemory m) {
            // A1 is not shifted first. Its upper 21 bits are the signed sector and its low 11 bits
            // are kept. Example: A1 = 0x2820 with base 100 gives (105 << 11) | 0x20 = 0x34820.
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; entry_8005D810+0
            c.V0 = 0x801D0000; // lui $v0, 0x801D               ; entry_8005D810+4
            c.V1 = (uint)((int)c.A1 >> 11); // sra $v1, $a1, 0xB             ; entry_8005D810+8
            c.V0 = m.ReadU32(c.V0 - 27672); // lw $v0, -0x6C18($v0)          ; entry_8005D810+12
            c.A1 = c.A1 & 2047; // andi $a1, $a1, 0x7FF           ; entry_8005D810+16
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; entry_8005D810+20
            c.V0 = (uint)((int)c.V0 + (int)c.V1); // addu $v0, $v0, $v1            ; entry_8005D810+24
            c.V0 = c.V0 << 11; // sll $v0, $v0, 0xB             ; entry_8005D810+28
            c.A1 = c.V0 | c.A1; // or $a1, $v0, $a1               ; entry_8005D810+32
            c.RA = 0x8005D838;
            Dispatcher.Call(c, m, 0x8007AD20); // jal 0x8007AD20                ; entry_8005D810+40
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; entry_8005D810+44
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; entry_8005D810+48
            return;
        }

        // gt2_main_task0b1100
        // A0 = world-table index
        // A1 = storage base pointer
        // A2 = routine to call with the entry's sector and length
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b1100(CpuContext c, IMemory m) {
            // Example: for index 2, with entries 0x1000 and 0x1A40 at indexes 2 and 3, A3 is
            // called with A0 = the storage pointer, A1 = 2 sectors and A2 = 0x800 bytes.
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_task0b1100+0
            // The routine address is copied to A3 first because A2 is reused for the length.
            c.A3 = c.A2; // or $a3, $a2, $zero             ; gt2_main_task0b1100+4
            c.V0 = 0x801E0000; // lui $v0, 0x801E               ; gt2_main_task0b1100+8
            c.V0 = (uint)((int)c.V0 + 13808); // addiu $v0, $v0, 0x35F0        ; gt2_main_task0b1100+12
            c.V1 = c.A0 << 2; // sll $v1, $a0, 2               ; gt2_main_task0b1100+16
            c.V1 = (uint)((int)c.V1 + (int)c.V0); // addu $v1, $v1, $v0            ; gt2_main_task0b1100+20
            c.A0 = (uint)((int)c.A0 + 1); // addiu $a0, $a0, 1             ; gt2_main_task0b1100+24
            c.A0 = c.A0 << 2; // sll $a0, $a0, 2               ; gt2_main_task0b1100+28
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0            ; gt2_main_task0b1100+32
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_task0b1100+36
            c.A2 = m.ReadU32(c.A0 + 16); // lw $a2, 0x10($a0)             ; gt2_main_task0b1100+40
            c.V0 = 0xFFFFF800; // addiu $v0, $zero, -0x800      ; gt2_main_task0b1100+44
            c.A2 = c.A2 & c.V0; // and $a2, $a2, $v0             ; gt2_main_task0b1100+48
            c.V0 = m.ReadU32(c.V1 + 16); // lw $v0, 0x10($v1)             ; gt2_main_task0b1100+52
            // A0 must take the storage pointer before A1 is overwritten with the sector number.
            c.A0 = c.A1; // or $a0, $a1, $zero            ; gt2_main_task0b1100+56
            c.A1 = c.V0 >> 11; // srl $a1, $v0, 0xB             ; gt2_main_task0b1100+60
            c.A2 = (uint)((int)c.A2 - (int)c.V0); // subu $a2, $a2, $v0            ; gt2_main_task0b1100+64
            c.RA = 0x8005D890;
            Dispatcher.Call(c, m, c.A3); // jalr $a3                      ; gt2_main_task0b1100+72
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_task0b1100+76
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_task0b1100+80
            return;
        }

        // gt2_main_task0b11
        // A0 = table index
        // Passes the u16 at &table[index] on in $a0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b11(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_task0b11+0
            c.V0 = 0x801E0000; // lui $v0, 0x801E                ; gt2_main_task0b11+4
            c.V0 = (uint)((int)c.V0 + 12016); // addiu $v0, $v0, 0x2EF0         ; gt2_main_task0b11+8
            c.A0 = c.A0 << 1; // sll $a0, $a0, 1                ; gt2_main_task0b11+12
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0             ; gt2_main_task0b11+16
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)              ; gt2_main_task0b11+20
            c.A0 = m.ReadU16(c.A0); // lhu $a0, 0($a0)                ; gt2_main_task0b11+24
            c.RA = 0x8005D8C4;
            Dispatcher.Call(c, m, 0x8005D908); // jal 0x8005D908                 ; gt2_main_task0b11+32
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)              ; gt2_main_task0b11+36
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18           ; gt2_main_task0b11+40
            return;
        }

        // gt2_main_shared_gtracemenu_func0
        // A0 = table index
        // Passes the u16 at &table[index] on in $a0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gtracemenu_func0(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_shared_gtracemenu_func0+0
            c.V0 = 0x801E0000; // lui $v0, 0x801E                ; gt2_main_shared_gtracemenu_func0+4
            c.V0 = (uint)((int)c.V0 + 12016); // addiu $v0, $v0, 0x2EF0         ; gt2_main_shared_gtracemenu_func0+8
            c.A0 = c.A0 << 1; // sll $a0, $a0, 1                ; gt2_main_shared_gtracemenu_func0+12
            c.A0 = (uint)((int)c.A0 + (int)c.V0); // addu $a0, $a0, $v0             ; gt2_main_shared_gtracemenu_func0+16
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)              ; gt2_main_shared_gtracemenu_func0+20
            c.A0 = m.ReadU16(c.A0); // lhu $a0, 0($a0)                ; gt2_main_shared_gtracemenu_func0+24
            c.RA = 0x8005D8F8;
            Dispatcher.Call(c, m, 0x8005D92C); // jal 0x8005D92C                 ; gt2_main_shared_gtracemenu_func0+32
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)              ; gt2_main_shared_gtracemenu_func0+36
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18           ; gt2_main_shared_gtracemenu_func0+40
            return;
        }

        // gt2_main_task0b110
        // Returns whatever the final dispatch range leaves in v0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task0b110(CpuContext c, IMemory m) {
            // A0 and A1 pass through unchanged. A2 = 0x80060000 - 0x2830 = 0x8005D7D0 is the
            // routine for 0x8005D848 to call.
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_task0b110+0
            c.A2 = 0x80060000; // lui $a2, 0x8006               ; gt2_main_task0b110+4
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_task0b110+8
            c.A2 = (uint)((int)c.A2 + -10288); // addiu $a2, $a2, -0x2830       ; gt2_main_task0b110+12
            c.RA = 0x8005D91C;
            Dispatcher.Call(c, m, 0x8005D848); // jal 0x8005D848                ; gt2_main_task0b110+20
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_task0b110+24
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_task0b110+28
            return;
        }

        // gt2_main_shared_racegtarcade_func6
        // A0 = world-table index
        // Returns whatever the final dispatch range leaves in v0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_racegtarcade_func6(CpuContext c, IMemory m) {
            // This matches gt2_main_task0b110, except the routine passed in A2 is 0x80060000 -
            // 0x27F4 = 0x8005D80C.
            c.SP = (uint)((int)c.SP + -24); // addiu $sp, $sp, -0x18         ; gt2_main_shared_racegtarcade_func6+0
            c.A2 = 0x80060000; // lui $a2, 0x8006               ; gt2_main_shared_racegtarcade_func6+4
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 0x10($sp)             ; gt2_main_shared_racegtarcade_func6+8
            c.A2 = (uint)((int)c.A2 + -10228); // addiu $a2, $a2, -0x27F4       ; gt2_main_shared_racegtarcade_func6+12
            c.RA = 0x8005D940;
            Dispatcher.Call(c, m, 0x8005D848); // jal 0x8005D848                ; gt2_main_shared_racegtarcade_func6+20
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 0x10($sp)             ; gt2_main_shared_racegtarcade_func6+24
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 0x18          ; gt2_main_shared_racegtarcade_func6+28
            return;
        }

        // gt2_main_car_table_find_entry_by_packed_id — binary search for
        // matching u32 packed id, returns 0 when not present, otherwise
        // v0 = address of the matching entry.
        // Arg: A0 = packed id we're looking for.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_car_table_find_entry_by_packed_id(CpuContext c, IMemory m) {
            // The table is at 0x801E0000 - 0xA30 = 0x801DF5D0. Entries are 8 bytes, with the
            // packed id in the first word. They must be sorted ascending as unsigned values, or
            // the halving can step past a match.
            c.V0 = 0x801E0000;
            c.T0 = (uint)((int)c.V0 + -2608);
            c.A3 = 0;
            c.V0 = 0x801D0000;
            // The upper bound hi is the sign-extended u16 at 0x801C93C8. A count word of 0x8000 or
            // more becomes negative. hi is inclusive: once lo reaches hi, entry hi is still probed
            // before the search gives up.
            c.A2 = (uint)(short)m.ReadU16(c.V0 - 27704);

            for (;;) {
                c.V0 = (uint)((int)c.A3 + (int)c.A2);
                c.A1 = (uint)((int)c.V0 >> 1);           // mid = (lo + hi) >> 1
                c.V0 = c.A1 << 3;
                c.V0 = (uint)((int)c.V0 + (int)c.T0);
                c.V1 = m.ReadU32(c.V0);                  // table[mid].packedId
                // On a match, V0 already holds &table[mid] from the lines above, so breaking out
                // returns that address.
                if (c.A0 == c.V1) break;

                // The range check comes after the probe, so a one-entry range (lo == hi) is
                // compared once before 0 is returned.
                c.V0 = ((int)c.A3 < (int)c.A2) ? 1u : 0u;
                if (c.V0 != 0) {
                    // The compare is unsigned. An id below the key moves lo past mid; otherwise hi
                    // drops to mid. Example: hi = 10 and the key is above every id, so mid runs 5,
                    // 8, 9, 10 and then 0 is returned.
                    c.V0 = (c.V1 < c.A0) ? 1u : 0u;
                } else {
                    c.V0 = (c.V1 < c.A0) ? 1u : 0u;
                    c.V0 = 0u;
                    return;                              // not found
                }

                if (c.V0 != 0) {
                    c.A3 = (uint)((int)c.A1 + 1);
                    Irq.Poll(c, m);
                } else {
                    c.A2 = c.A1;
                    Irq.Poll(c, m);
                }
            }
        }

        // gt2_sysinit_task0 — calls a fill routine with
        // A0 = region base, A1 = 0, A2 = region length.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_sysinit_task0(CpuContext c, IMemory m) {
            // The fill covers 0x800A8D5C up to 0x801C93B0, so A2 = 0x120654 bytes. The end is the
            // start of the region that start clears, so the two cover 0x800A8D5C to 0x801F0D60
            // without overlap.
            c.SP = (uint)((int)c.SP + -24);
            c.A0 = 0x800B0000;
            c.A0 = (uint)((int)c.A0 + -29348);
            c.A2 = 0x801D0000;
            c.A2 = (uint)((int)c.A2 + -27728);
            c.A1 = 0; // or $a1, $zero, $zero
            m.WriteU32(c.SP + 16, c.RA); // sw $ra, 16($sp)
            // A2 is passed as a length, end minus base, not as an end address.
            c.A2 = (uint)((int)c.A2 - (int)c.A0);
            c.RA = 0x8005D9E0;
            Dispatcher.Call(c, m, 0x8008CE30); // jal 0x8008CE30
            c.RA = m.ReadU32(c.SP + 16); // lw $ra, 16($sp)
            c.SP = (uint)((int)c.SP + 24); // addiu $sp, $sp, 24
            return;
        }

        // gt2_main_task1 — calls a lookup routine and, when it returns a
        // non-null callback, invokes it with four words from the data segment.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_task1(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -24);
            m.WriteU32(c.SP + 16, c.RA);
            c.A0 = 0x801D0000;
            c.A0 = (uint)((int)c.A0 + -27604);
            c.RA = 0x8005DA04;
            // A0 = 0x801C942C, the same address gt2_load_overlay_Impl passes to 0x8007AD90. This
            // call returns to 0x8005DA04, the address in setjmp_resume_8005DA04's name. That
            // routine repeats the code below, so the two must be changed together.
            Dispatcher.Call(c, m, 0x8007AD58); // jal 0x8007AD58
            c.V1 = c.V0;
            // A zero result skips the callback.
            if (c.V1 == 0) {
                c.V0 = 0x801D0000;
            } else {
                c.V0 = 0x801D0000;
                // The four words at 0x801C94A4 to 0x801C94B0 are the ones gt2_load_overlay_Impl
                // stores from its A2, A3 and its two stack arguments.
                c.A0 = m.ReadU32(c.V0 - 27556);
                c.V0 = (uint)((int)c.V0 + -27556);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.A2 = m.ReadU32(c.V0 + 8);
                c.A3 = m.ReadU32(c.V0 + 12);
                c.RA = 0x8005DA2C;
                Dispatcher.Call(c, m, c.V1); // jalr $v1
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 24);
            return;
        }

        // setjmp_resume_8005DA04 — the tail of gt2_main_task1, entered with
        // the lookup result already in v0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setjmp_resume_8005DA04(CpuContext c, IMemory m) {
            // This relies on gt2_main_task1's frame. RA comes from SP+16 and 24 bytes are popped,
            // so SP must still point at that frame when control arrives here.
            c.V1 = c.V0;
            if (c.V1 == 0) {
                c.V0 = 0x801D0000;
            } else {
                c.V0 = 0x801D0000;
                c.A0 = m.ReadU32(c.V0 - 27556);
                c.V0 = (uint)((int)c.V0 + -27556);
                c.A1 = m.ReadU32(c.V0 + 4);
                c.A2 = m.ReadU32(c.V0 + 8);
                c.A3 = m.ReadU32(c.V0 + 12);
                c.RA = 0x8005DA2C;
                Dispatcher.Call(c, m, c.V1);
            }
            c.RA = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 24);
            return;
        }

        // gt2_load_overlay_default — takes A1 from a word table at index A0
        // and calls the overlay loader with A2 = A3 = 0 and two zero stack args.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_load_overlay_default(CpuContext c, IMemory m) {
            // The word table is at 0x80091174, just after start's save area, whose last word is
            // 0x80091170. Example: index 2 loads A1 from 0x8009117C.
            c.SP = (uint)((int)c.SP + -32);
            c.V0 = 0x80090000;
            c.V0 = (uint)((int)c.V0 + 4468);
            c.V1 = c.A0 << 2;
            c.V1 = (uint)((int)c.V1 + (int)c.V0);
            c.A2 = 0;
            m.WriteU32(c.SP + 24, c.RA);
            // The fifth and sixth arguments go to SP+16 and SP+20 because the first 16 bytes of
            // the frame are home slots for A0 to A3.
            m.WriteU32(c.SP + 16, 0);
            m.WriteU32(c.SP + 20, 0);
            c.A1 = m.ReadU32(c.V1);
            c.A3 = c.A2;
            c.RA = 0x8005DA6C;
            Dispatcher.Call(c, m, 0x8005DA7C);
            c.RA = m.ReadU32(c.SP + 24);
            c.SP = (uint)((int)c.SP + 32);
            return;
        }

        // gt2_load_overlay — stores the four stack args in the data segment,
        // then runs the overlay setup sequence.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_load_overlay(CpuContext c, IMemory m) {
            // When the hook returns false, the whole overlay setup is skipped.
            if (!PreHook.Run(GT2Port.OverlayHook.ActivateFromEntry, c, m)) return;
            gt2_load_overlay_Impl(c, m);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_load_overlay_Impl(CpuContext c, IMemory m) {
            // A1 to A3 are spilled into the caller's home slots. After the 24-byte frame is
            // pushed, SP+32 to SP+44 then read A2, A3 and the fifth and sixth stack arguments in a
            // row.
            m.WriteU32(c.SP + 4, c.A1);
            m.WriteU32(c.SP + 8, c.A2);
            m.WriteU32(c.SP + 12, c.A3);
            c.SP = (uint)((int)c.SP + -24);
            c.V0 = m.ReadU32(c.SP + 32);
            c.V1 = 0x801D0000;
            m.WriteU32(c.SP + 20, c.RA);
            m.WriteU32(c.SP + 16, c.S0);
            // These four words at 0x801C94A4 are what gt2_main_task1 later hands to its callback
            // as A0 to A3.
            m.WriteU32(c.V1 - 27556, c.V0);
            c.V0 = m.ReadU32(c.SP + 36);
            c.V1 = (uint)((int)c.V1 + -27556);
            m.WriteU32(c.V1 + 4, c.V0);
            c.V0 = m.ReadU32(c.SP + 40);
            m.WriteU32(c.V1 + 8, c.V0);
            c.V0 = m.ReadU32(c.SP + 44);
            // S0 keeps A1 across the call at 0x8005DAD8 so it can be passed to 0x8007AD90
            // afterwards.
            c.S0 = c.A1;
            m.WriteU32(c.V1 + 12, c.V0);
            c.RA = 0x8005DAC8;
            Dispatcher.Call(c, m, 0x8005DAD8);
            c.A0 = 0x801D0000;
            c.A0 = (uint)((int)c.A0 + -27604);
            c.A1 = c.S0;
            c.RA = 0x8005DAD8;
            Dispatcher.Call(c, m, 0x8007AD90);
            // From here the code matches the body of entry_8005DAD8, with A0 as its argument.
            c.A1 = c.A0;
            c.A0 = 0x801F0000;
            c.A0 = (uint)((int)c.A0 + -2544);
            c.SP = (uint)((int)c.SP + -32);
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 24, c.RA);
            c.S0 = c.A1;
            c.RA = 0x8005DB00;
            Dispatcher.Call(c, m, 0x80078370);
            c.S0 = c.S0 << 3;
            c.RA = 0x8005DB08;
            Dispatcher.Call(c, m, 0x800783DC);
            c.S0 = (uint)((int)c.S0 + 12);
            c.A0 = (uint)((int)c.S1 + (int)c.S0);
            c.V0 = m.ReadU32(c.S1 + 8);
            if (c.V0 == 0) {
                c.S1 = c.A0;
                c.V0 = 0x801D0000;
                c.S0 = 0x800B0000;
                c.S0 = (uint)((int)c.S0 + -29348);
                c.A1 = m.ReadU32(c.V0 - 27696);
                c.V0 = 0x801D0000;
                c.A2 = m.ReadU32(c.V0 - 27680);
                c.A0 = c.S0;
                c.RA = 0x8005DB54;
                Dispatcher.Call(c, m, 0x8007AB74);
                c.A1 = 0x80010000;
                c.A0 = m.ReadU32(c.S1);
                c.A1 = c.A1;
                c.A0 = (uint)((int)c.A0 + (int)c.S0);
            } else {
                c.S1 = c.A0;
                c.A0 = m.ReadU32(c.A0);
                c.A1 = 0x80010000;
                c.A1 = c.A1;
                c.A0 = (uint)((int)c.V0 + (int)c.A0);
            }
            c.RA = 0x8005DB6C;
            Dispatcher.Call(c, m, 0x80082FAC);
            c.RA = 0x8005DB74;
            Dispatcher.Call(c, m, 0x8008C908);
            c.RA = 0x8005DB7C;
            Dispatcher.Call(c, m, 0x8005D9BC);
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 32);
            return;
        }

        // entry_8005DAD8 — second entry into the overlay setup sequence,
        // taking its argument in A0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void entry_8005DAD8(CpuContext c, IMemory m) {
            c.A1 = c.A0;
            c.A0 = 0x801F0000;
            c.A0 = (uint)((int)c.A0 + -2544);
            c.SP = (uint)((int)c.SP + -32);
            m.WriteU32(c.SP + 20, c.S1);
            c.S1 = c.A0;
            m.WriteU32(c.SP + 16, c.S0);
            m.WriteU32(c.SP + 24, c.RA);
            // S0 (the argument) and S1 (0x801F0000 - 0x9F0 = 0x801EF610) are callee-saved, so they
            // survive the two calls that follow.
            c.S0 = c.A1;
            c.RA = 0x8005DB00;
            Dispatcher.Call(c, m, 0x80078370);
            c.S0 = c.S0 << 3;
            c.RA = 0x8005DB08;
            Dispatcher.Call(c, m, 0x800783DC);
            // The entry field is at 0x801EF610 + 12 + argument * 8. Example: argument 3 reads the
            // word at 0x801EF634.
            c.S0 = (uint)((int)c.S0 + 12);
            c.A0 = (uint)((int)c.S1 + (int)c.S0);
            c.V0 = m.ReadU32(c.S1 + 8);
            // A nonzero word at 0x801EF618 is used directly as the base. Zero selects 0x800A8D5C
            // as the base, after 0x8007AB74 is called with the words at 0x801C93D0 and 0x801C93E0.
            if (c.V0 == 0) {
                c.S1 = c.A0;
                c.V0 = 0x801D0000;
                c.S0 = 0x800B0000;
                c.S0 = (uint)((int)c.S0 + -29348);
                c.A1 = m.ReadU32(c.V0 - 27696);
                c.V0 = 0x801D0000;
                c.A2 = m.ReadU32(c.V0 - 27680);
                c.A0 = c.S0;
                c.RA = 0x8005DB54;
                Dispatcher.Call(c, m, 0x8007AB74);
                c.A1 = 0x80010000;
                c.A0 = m.ReadU32(c.S1);
                c.A1 = c.A1;
                c.A0 = (uint)((int)c.A0 + (int)c.S0);
            } else {
                c.S1 = c.A0;
                c.A0 = m.ReadU32(c.A0);
                c.A1 = 0x80010000;
                c.A1 = c.A1;
                c.A0 = (uint)((int)c.V0 + (int)c.A0);
            }
            // Both paths arrive here with A0 = base + entry word and A1 = 0x80010000.
            c.RA = 0x8005DB6C;
            Dispatcher.Call(c, m, 0x80082FAC);
            c.RA = 0x8005DB74;
            Dispatcher.Call(c, m, 0x8008C908);
            c.RA = 0x8005DB7C;
            Dispatcher.Call(c, m, 0x8005D9BC);
            // RA, S1 and S0 are restored from the 32-byte frame pushed at entry.
            c.RA = m.ReadU32(c.SP + 24);
            c.S1 = m.ReadU32(c.SP + 20);
            c.S0 = m.ReadU32(c.SP + 16);
            c.SP = (uint)((int)c.SP + 32);
            return;
        }

        // gt2_main_shared_gt_race_get_completion_flag
        // A0 = table base, A1 = state index
        // Returns v0 = extracted completion flag.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_shared_gt_race_get_completion_flag(CpuContext c, IMemory m) {
            // Adding the sign bit before the arithmetic shift makes this a divide by 2 toward
            // zero. Index 5 gives byte 2, and index -3 gives -1.
            c.V0 = c.A1 >> 31; // srl $v0, $a1, 0x1f             ; gt2_main_shared_gt_race_get_completion_flag+0
            c.V0 = (uint)((int)c.A1 + (int)c.V0); // addu $v0, $a1, $v0            ; gt2_main_shared_gt_race_get_completion_flag+4
            c.V0 = (uint)((int)c.V0 >> 1); // sra $v0, $v0, 1               ; gt2_main_shared_gt_race_get_completion_flag+8
            c.A0 = c.A0 + c.V0; // addu $a0, $a0, $v0            ; gt2_main_shared_gt_race_get_completion_flag+12
            // Each byte holds two 4-bit flags, starting at base+0x60. Example: index 5 reads
            // base+0x62.
            c.V0 = m.ReadU8(c.A0 + 96); // lbu $v0, 0x60($a0)            ; gt2_main_shared_gt_race_get_completion_flag+16
            c.A1 = c.A1 & 0x1; // andi $a1, $a1, 0x1            ; gt2_main_shared_gt_race_get_completion_flag+20
            // An even index takes the low nibble and an odd index the high one. For index -3, A1 &
            // 1 is 1, so the high nibble of base+0x5F is read.
            if (c.A1 == 0) {
                c.V0 = c.V0 & 0xf; // andi $v0, $v0, 0xf
                return;
            }
            c.V0 = c.V0 >> 4; // srl $v0, $v0, 4
        }

        // gt2_main_race_use_completion_flag — stores a 4-bit completion value
        // for a state index. A0 = table base, A1 = state index, A2 = value.
        // Returns v0 = 1 when the value was written, otherwise 0.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void gt2_main_race_use_completion_flag(CpuContext c, IMemory m) {
            c.SP = (uint)((int)c.SP + -32); // addiu $sp, $sp, -0x20
            m.WriteU32(c.SP + 24, c.S2); // sw $s2, 0x18($sp)
            c.S2 = c.A0; // or $s2, $a0, $zero
            m.WriteU32(c.SP + 16, c.S0); // sw $s0, 0x10($sp)
            c.S0 = c.A1; // or $s0, $a1, $zero
            m.WriteU32(c.SP + 20, c.S1); // sw $s1, 0x14($sp)
            m.WriteU32(c.SP + 28, c.RA); // sw $ra, 0x1C($sp)
            c.S1 = c.A2; // or $s1, $a2, $zero
            c.RA = 0x8005DBE4;
            // A0 and A1 still hold the table base and index, so the call at 0x8005DB90 receives
            // them unchanged. Its V0 is taken as the current value.
            Dispatcher.Call(c, m, 0x8005DB90); // jal 0x8005DB90
            c.A0 = 0u; // or $a0, $zero, $zero
            // A negative index returns 0 and writes nothing.
            if ((int)c.S0 < 0) {
                c.V1 = c.V0; // or $v1, $v0, $zero
                c.V0 = c.A0;
            } else {
                c.V1 = c.V0; // or $v1, $v0, $zero
                // A value of 0 is never stored, and 0 is returned.
                if (c.S1 == 0) {
                    c.V0 = 0u; // or $v0, $zero, $zero
                } else {
                    c.V0 = 0u; // or $v0, $zero, $zero
                    // The write happens only when the current value is 0 or the new one is smaller
                    // in a signed compare; otherwise 0 is returned. Example: current 3 and new 2
                    // writes, while current 3 and new 5 does not.
                    c.V0 = (uint)((c.V1 < 0x1u) ? 1 : 0); // sltiu $v0, $v1, 1
                    c.V1 = (uint)((int)c.S1 < (int)c.V1 ? 1 : 0); // slt $v1, $s1, $v1
                    c.V0 = c.V0 | c.V1; // or $v0, $v0, $v1
                    if (c.V0 == 0) {
                        c.V0 = c.S0 >> 31; // srl $v0, $s0, 0x1f
                    } else {
                        c.V0 = c.S0 >> 31; // srl $v0, $s0, 0x1f
                        c.V0 = (uint)((int)c.S0 + (int)c.V0); // addu $v0, $s0, $v0
                        c.A0 = (uint)((int)c.V0 >> 1); // sra $a0, $v0, 1
                        c.V0 = (uint)((int)c.S2 + (int)c.A0); // addu $v0, $s2, $a0
                        c.V1 = (uint)(byte)m.ReadU8(c.V0 + 96); // lbu $v1, 0x60($v0)
                        c.V0 = (uint)((int)c.S0 & 0x1); // andi $v0, $s0, 0x1
                        if (c.V0 != 0) {
                            // For an odd index, the value goes into the high nibble and the low
                            // nibble is kept. Example: byte 0xA7 with value 3 becomes 0x37.
                            c.V0 = (uint)((int)c.S1 << 4); // sll $v0, $s1, 4
                            c.V1 = (uint)((int)c.V1 & 15); // andi $v1, $v1, 0xf
                            c.V1 = (uint)((int)c.V1 | (int)c.V0); // or $v1, $v1, $v0
                        } else {
                            // For an even index, the high nibble is kept and the value is ORed
                            // into the low one, so byte 0xA7 with value 3 becomes 0xA3. A2 is not
                            // masked: here its bits above the low four also reach the high nibble,
                            // while in the odd case the byte store drops them.
                            c.V0 = (uint)((int)c.S1 << 4); // sll $v0, $s1, 4
                            c.V0 = (uint)((int)c.V1 & 240); // andi $v0, $v1, 0xf0
                            c.V1 = (uint)((int)c.V0 | (int)c.S1); // or $v1, $v0, $s1
                        }
                        c.V0 = (uint)((int)c.S2 + (int)c.A0); // addu $v0, $s2, $a0
                        m.WriteU8(c.V0 + 96, (byte)(uint)((int)c.V1 & 0xFF)); // sb $v1, 0x60($v0)
                        // This 1 becomes the return value at the assignment below.
                        c.A0 = 0x1u; // addiu $a0, $zero, 1
                    }
                    c.V0 = c.A0;
                }
            }
            c.RA = m.ReadU32(c.SP + 28); // lw $ra, 0x1C($sp)
            c.S2 = m.ReadU32(c.SP + 24); // lw $s2, 0x18($sp)
            c.S1 = m.ReadU32(c.SP + 20); // lw $s1, 0x14($sp)
            c.S0 = m.ReadU32(c.SP + 16); // lw $s0, 0x10($sp)
            c.SP = (uint)((int)c.SP + 32); // addiu $sp, $sp, 0x20
        }
    }
}
