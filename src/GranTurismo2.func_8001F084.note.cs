/* func_8001F084 composite copy - source body recompiled in GranTurismo2.func_8001EBD4+3.cs */
