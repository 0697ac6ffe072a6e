// One log class serves the program and QuadeRo.
global using ApplicationLog = QuadeRo.ApplicationLog;
