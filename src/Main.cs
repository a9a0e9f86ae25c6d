// The start: C# needs a Main, and this one runs the Small Basic program.
_SmallBasicProgram._Main();
