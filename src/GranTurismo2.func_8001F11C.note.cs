/* func_8001F11C composite copy - source body recompiled in GranTurismo2.func_8001EBD4+3.cs */
