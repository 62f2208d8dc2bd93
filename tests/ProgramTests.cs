/*
 * Tests the text-processing program by writing input to temporary files, loading it through the
 * static ReadDataFromFile methods of Karakterek and Szoveg, and checking the values their methods
 * return. One test runs Program.Main end to end, with the working directory and console output
 * redirected, and compares the printed lines.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

// Karakterek and Szoveg keep their data in static lists, so every test stays in this one class
// and none of them run in parallel.
public class ProgramTests
{
    static string TempFile(string content)
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, content);
        return path;
    }

    static void ReadText(string content)
    {
        // The list is cleared first so that lines loaded by an earlier test do not remain in it.
        Szoveg.fullTextInListOfString.Clear();
        Szoveg.ReadDataFromFile(TempFile(content));
    }

    [Fact]
    public void MainPrintsArticleGapAndPalindromeCount()
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        // The input files go in the parent folder, and the program is run from the "run" subfolder
        // beneath it.
        File.WriteAllText(Path.Combine(folder, "karsor.txt"), "abcd");
        File.WriteAllText(Path.Combine(folder, "szoveg.txt"), "a kek az\nx a abba\n");
        string runFolder = Directory.CreateDirectory(Path.Combine(folder, "run")).FullName;
        string oldDirectory = Directory.GetCurrentDirectory();
        TextWriter oldOut = Console.Out;
        StringWriter output = new StringWriter();
        Szoveg.fullTextInListOfString.Clear();
        try
        {
            Directory.SetCurrentDirectory(runFolder);
            Console.SetOut(output);
            Program.Main(new string[0]);
        }
        finally
        {
            Console.SetOut(oldOut);
            Directory.SetCurrentDirectory(oldDirectory);
        }
        Assert.Equal(new[] { "5", "2" }, output.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void LongestStringWithTwoCharactersOnlyKeepsTheTrailingRun()
    {
        Karakterek.ReadDataFromFile(TempFile("aab"));
        Assert.Equal("aab", new string(Karakterek.LongestStringWithTwoCharactersOnly().ToArray()));
        Karakterek.ReadDataFromFile(TempFile("abbbccacddadaddab"));
        Assert.Equal("ddadadda", new string(Karakterek.LongestStringWithTwoCharactersOnly().ToArray()));
        Karakterek.ReadDataFromFile(TempFile("a"));
        // A one-character input is expected to yield an empty result.
        Assert.Empty(Karakterek.LongestStringWithTwoCharactersOnly());
    }

    [Theory]
    [InlineData("abcc", 2)]
    [InlineData("cba", 0)]
    public void CountABCSequencesCountsOrderedTriples(string input, int expected)
    {
        // For "abcc" the ordered a-b-c triples are positions (0,1,2) and (0,1,3), giving 2; "cba"
        // has no a before a b before a c, giving 0.
        Assert.Equal(expected, Karakterek.CountABCSequences(input));
    }

    [Fact]
    public void TotalDistanceTraveledIsStraightLineFromStart()
    {
        Assert.Equal(5, Karakterek.TotalDistanceTraveled("bbbbdxaaaaac"));
    }

    [Fact]
    public void WordsWithUniqueCharactersReadCrlfLinesAndRepeatCalls()
    {
        ReadText("abca xyz\r\nabcd\r\n");
        Assert.Equal("abcd", Szoveg.LongestStringWithUniqueCharacters());
        Assert.Equal(new List<string> { "xyz", "abcd", "" }, Szoveg.WordsWithUniqeCharactersOnly());
        // The identical second call checks that calling it again returns the same list, trailing
        // empty entry included.
        Assert.Equal(new List<string> { "xyz", "abcd", "" }, Szoveg.WordsWithUniqeCharactersOnly());
    }

    [Theory]
    [InlineData("A x AZ", 3)]
    [InlineData("a xy az", 4)]
    [InlineData("Abba x a", 0)]
    public void MaxDistanceBetweenArticlesMatchesWholeArticlesOnly(string text, int expected)
    {
        Assert.Equal(expected, Szoveg.MaxDistanceBetweenArticles(text));
    }

    [Fact]
    public void UniquePalindromesCountsEachWordOnceOnCrlfLines()
    {
        ReadText("abba level a\r\nkek Abba abba ege\r\n");
        // "abba" appears twice in the input, but the expected count includes it only once.
        Assert.Equal(4, Szoveg.UniquePalindromes());
    }
}
