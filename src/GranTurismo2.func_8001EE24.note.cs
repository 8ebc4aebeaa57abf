/* func_8001EE24 composite copy - source body recompiled in GranTurismo2.cs */
