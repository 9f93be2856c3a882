// The framework namespaces that the forms use without a using line of their own
// (their files named them under the framework's other name, kairo.*).
global using System;
global using java.lang;
global using java.util;
global using java.io;
global using bririlin.common.cfg;
global using bririlin.unity.ui;
global using bririlin.unity.util;
global using bririlin.unity.graphics;
global using bririlin.unity.io;
global using bririlin.unity.form;
global using surface;
global using main;
