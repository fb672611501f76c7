using System;
using BodyfatAlgorithm;

// Usage: dotnet run --project example -- WEIGHT HEIGHT AGE ADC SEX
Console.WriteLine(BodyfatTool.GetBodyfatResults(double.Parse(args[0]), double.Parse(args[1]), int.Parse(args[2]), int.Parse(args[3]), int.Parse(args[4])).ToString());
