using System;

// Prints each whole-number Celsius argument as the wrapper reports the reading.
foreach (string arg in args)
{
    if (int.TryParse(arg, out int inputInCelsius))
    {
        unsafe
        {
            Console.WriteLine(arg + " C reads as " + Module1.eue(null, inputInCelsius));
        }
    }
    else
    {
        Console.WriteLine(arg + " is not a whole number of degrees Celsius");
    }
}
