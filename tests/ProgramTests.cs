/*
 * Runs the console program in the assembly named "Program" with scripted standard input, captures
 * what it prints, and checks the greeting, five arithmetic results and the comparison sentence.
 * Each test calls Run once, which fixes the culture, redirects the console, then invokes the entry
 * point.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using Xunit;

namespace Pemula_C_part_1
{
	public class ProgramTests
	{
		readonly StringWriter output = new StringWriter();

		void Run(string input)
		{
			// Invariant culture keeps the decimal point a dot, so "-3.5" prints and parses the
			// same on any machine.
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Console.SetIn(new StringReader(input));
			Console.SetOut(output);
			// DoNotWrapExceptions lets a FormatException from the program reach Assert.Throws
			// directly instead of inside a TargetInvocationException.
			Assembly.Load("Program").EntryPoint.Invoke(null, BindingFlags.DoNotWrapExceptions, null, new object[] { new string[0] }, null);
		}

		[Fact]
		public void GreetsByName()
		{
			Run("Budi\n7\n2\n\n");
			Assert.Contains("Halo Budi", output.ToString());
		}

		[Fact]
		public void PrintsAllFiveResults()
		{
			Run("Budi\n-7\n2\n\n");
			// With -7 and 2: sum -5, difference -9, product -14, quotient -3.5 (not truncated),
			// remainder -1 keeping the dividend's sign.
			Assert.Contains("Penjumlahan : -5\nHasil Pengurangan : -9\nHasil Perkalian : -14\nHasil Pembagian : -3.5\nHasil Modulus : -1\n", output.ToString());
		}

		[Theory]
		[InlineData("7\n2", "angka 7 lebih besar dari 2")]
		[InlineData("2\n2", "angka 2 sama dengan 2")]
		[InlineData("2\n7", "angka 2 lebih kecil dari 7")]
		public void ComparesTheNumbers(string numbers, string expected)
		{
			Run("Budi\n" + numbers + "\n\n");
			Assert.Contains(expected, output.ToString());
		}

		[Fact]
		public void NonNumericInputThrows()
		{
			Assert.Throws<FormatException>(() => Run("Budi\nx\n"));
		}

		[Fact]
		public void ZeroDivisorGivesInfinityAndNaN()
		{
			Run("Budi\n7\n0\n\n");
			// A zero divisor is expected to print Infinity and NaN rather than throw, as
			// floating-point division gives.
			Assert.Contains("Hasil Pembagian : Infinity\nHasil Modulus : NaN\nangka 7 lebih besar dari 0", output.ToString());
		}
	}
}
