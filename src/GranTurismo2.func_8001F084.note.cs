/* func_8001F084 composite copy - source body recompiled in GranTurismo2.cs */
