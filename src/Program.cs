/*
 * Reads two text files into static lists and computes statistics over them, either per character
 * or per space-separated word. Karakterek keeps one file as a character list, and Szoveg keeps the
 * other as words split on spaces. Each reader must run before the methods that use its list. Main
 * loads both files, rejoins the words with single spaces, and prints the largest gap between
 * articles and the number of distinct palindromes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

public static class Karakterek
{
    /// <summary>
    /// Holds the whole file, line breaks included, and is replaced on each read.
    /// </summary>
    public static List<char> KarakterekList = new List<char>();

    public static void ReadDataFromFile(string path)
    {
        KarakterekList = File.ReadAllText(path).ToCharArray().ToList();
    }

    /// <summary>
    /// Grows a segment that uses only the current pair of characters. When a third character
    /// appears, the segment is saved if it is the longest so far and then restarts. The segment
    /// found last is checked after the loop. For "aabbbc" the result is "aabbb".
    /// </summary>
    public static List<char> LongestStringWithTwoCharactersOnly()
    {
        // Fewer than two characters would make the seeding reads below go out of range.
        if (KarakterekList.Count < 2) return new List<char>();

        List<char> longestList = new List<char>();
        List<char> currentSegment = new List<char>();

        // The first two chars seed the pair; when they are equal, the first other char completes it.
        char char1 = KarakterekList[0];
        char char2 = KarakterekList[1];
        currentSegment.Add(char1);
        currentSegment.Add(char2);

        for (int i = 2; i < KarakterekList.Count; i++)
        {
            char currentChar = KarakterekList[i];
            if (currentChar == char1 || currentChar == char2)
            {
                currentSegment.Add(currentChar);
            }
            else
            {
                // Uses strict greater-than, so of two segments with equal length the earlier one
                // is kept.
                if (currentSegment.Count > longestList.Count)
                {
                    // Takes a copy because currentSegment is cut and reused below.
                    longestList = new List<char>(currentSegment);
                }

                // Restarts from the whole trailing run of the last kept char plus the new one, so a
                // run like "abb" then "c" continues as the pair b/c with "bbc" as its opening chars.
                char1 = currentSegment[currentSegment.Count - 1];
                char2 = currentChar;

                int runStart = currentSegment.Count - 1;
                while (runStart > 0 && currentSegment[runStart - 1] == char1) runStart--;
                currentSegment.RemoveRange(0, runStart);
                currentSegment.Add(char2);

            }
        }

        if(currentSegment.Count > longestList.Count)
        {
            // Returns the working list itself without copying it, because nothing changes it after
            // this point.
            longestList = currentSegment;
        }

        return longestList;
    }

    /// <summary>
    /// Counts index triples i&lt;j&lt;k that hold 'a', 'b' and 'c' in that order, not only adjacent
    /// runs. For "aabc" the count is 2, and for "abcc" it is also 2. The three nested loops take
    /// cubic time in the input length.
    /// </summary>
    public static int CountABCSequences(string input)
    {
        int sequenceCount = 0;

        for (int i = 0; i < input.Length; i++)
        {
            if (input[i] == 'a')
            {
                for(int j = i + 1; j < input.Length; j++)
                {
                    if(input[j] == 'b')
                    {
                        for(int k = j + 1; k < input.Length; k++)
                        {
                            if (input[k] == 'c')
                            {
                                sequenceCount++;

                            }
                        }
                    }
                }
            }
        }

        return sequenceCount;
    }

    /// <summary>
    /// Sums 'b'/'d' as +1/-1 horizontally and 'a'/'c' as +1/-1 vertically, and ignores every other
    /// character. The result is the net straight-line distance, truncated toward zero. For "bbba"
    /// the net move is (3, 1), so the result is sqrt(10)=3.16, which becomes 3.
    /// </summary>
    public static int TotalDistanceTraveled(string input)
    {
        int netHorizontal = 0;
        int netVertical = 0;
        for(int i = 0; i < input.Length; i++)
        {
            if (input[i] == 'b')
            {
                netHorizontal++;
            }
            else if (input[i] == 'd')
            {
                netHorizontal--;
            }
            else if (input[i] == 'a')
            {
                netVertical++;
            }
            else if (input[i] == 'c')
            {
                netVertical--;
            }
        }
        return (int)Math.Sqrt((Math.Pow(netHorizontal, 2) + Math.Pow(netVertical, 2)));
    }
}

public static class Szoveg
{
    public static List<string> fullTextInListOfString = new List<string>();
    public static List<string> wordsWithUniqeCharactersOnly = new List<string>();
    /// <summary>
    /// Splits lines on CRLF or LF and then splits each line on single spaces. The words are
    /// appended without clearing the list first, so reading twice gives duplicate words.
    /// </summary>
    public static void ReadDataFromFile(string path)
    {
        // Splitting on single spaces keeps empty strings for doubled spaces.
        List<string> textByLines = File.ReadAllText(path).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None).ToList();
        foreach (string line in textByLines)
        {
            var splittedLine = line.Split(' ');
            foreach (var word in splittedLine)
            {
                fullTextInListOfString.Add(word);
            }
        }
    }

    /// <summary>
    /// Refills a shared static list, so each call returns the matching words once. Empty words
    /// pass, since 0 distinct equals length 0.
    /// </summary>
    public static List<string> WordsWithUniqeCharactersOnly()
    {
        wordsWithUniqeCharactersOnly.Clear();
        foreach(string word in fullTextInListOfString)
        {
            // Compares case-sensitively, and punctuation counts as a character, because words are
            // split only on spaces.
            if(word.Distinct().Count() == word.Length)
            {
                wordsWithUniqeCharactersOnly.Add(word);
            }
        }
        return wordsWithUniqeCharactersOnly;
    }

    public static string LongestStringWithUniqueCharacters()
    {
        // Fills the list through WordsWithUniqeCharactersOnly. Ties keep the earliest word, as the
        // ordering is stable.
        return WordsWithUniqeCharactersOnly().OrderByDescending(s => s.Length).First();
    }

    /// <summary>
    /// Looks for a standalone "A" or "AZ" with a space on each side, so an article at the very
    /// start or end of the input is not found. The upper bound i &lt; Length-2 keeps the read of
    /// input[i+2] in range. An index of 0 means that no article has been seen yet.
    /// </summary>
    public static int GreatestDistanceBetweenWords(string input)
    {
        int longestDistance = 0;
        int firstIndex = 0;
        int secondIndex = 0;
        int currentIndex = 0;
        int currentDistance = 0;
        for(int i = 1; i < input.Length - 2; i++)
        {
            if (input[i] == 'A' && input[i - 1] == ' ' && input[i + 1] == ' ')
            {
                if (firstIndex == 0)
                {
                    firstIndex = i;
                }
                else
                {
                    if (currentIndex == 0 && firstIndex != 0)
                    {
                        secondIndex = i;
                        currentIndex = i;
                    }
                    currentDistance = Convert.ToInt32(secondIndex - firstIndex - 1);
                    if (currentDistance > longestDistance)
                    {
                        longestDistance = currentDistance;
                    }
                    firstIndex = currentIndex;
                    secondIndex = i;
                    currentIndex = i;
                }
                
            }
            else if (input[i] == 'A' && input[i + 1] == 'Z' && input[i - 1] == ' ' && input[i + 2] == ' ')
            {
                if (firstIndex == 0)
                {
                    firstIndex = i;
                }
                else
                {
                    if (currentIndex == 0 && firstIndex != 0)
                    {
                        secondIndex = i;
                        currentIndex = i + 1;
                    }
                    currentDistance = Convert.ToInt32(secondIndex - firstIndex - 1);
                    if (currentDistance > longestDistance)
                    {
                        longestDistance = currentDistance;
                    }
                    firstIndex = currentIndex;
                    secondIndex = i;
                    currentIndex = i + 1;
                }
            }
        }
        return longestDistance;
    }

    public static int MaxDistanceBetweenArticles(string text)
    {
        List<int> allDistances = new List<int>();

        // Matches "a" or "az" only as whole words, in any case. AZ comes first in the alternation,
        // so "az" is not matched as just "a".
        Regex regex = new Regex(@"\b(AZ|A)\b", RegexOptions.IgnoreCase);


        foreach (Match match in regex.Matches(text))
        {
            int wordStart = match.Index;
            int wordEnd = match.Index + match.Length - 1;

            // NextMatch scans again from the end of the current match, and the loop stops at the
            // last article, so each pair of neighbours is measured once.
            Match nextWordMatch = match.NextMatch();
            if (!nextWordMatch.Success)
            {
                break;
            }
            int nextWordStart = nextWordMatch.Index;
            int nextWordEnd = nextWordMatch.Index + nextWordMatch.Length - 1;

            // Counts the characters strictly between the two articles. In "a xyz az", "a" ends at
            // 0 and "az" starts at 6, so the gap is 6-0-1=5.
            allDistances.Add(nextWordStart - wordEnd - 1);
        }
        // Returns 0 when the text has fewer than two articles.
        return allDistances.Count > 0 ? allDistances.Max() : 0;
    }

    /// <summary>
    /// Counts distinct words of two or more characters that read the same reversed. The check is
    /// case-sensitive, so "Aba" does not count, and a repeated palindrome is counted only once.
    /// </summary>
    public static int UniquePalindromes()
    {
        List<string> uniquePalindromes = new List<string>();
        foreach (string word in fullTextInListOfString) {
            if(word.Length < 2)
            {
                continue; 
            }
            else if(word == new string(word.Reverse().ToArray()))
            {
                if (!uniquePalindromes.Contains(word))
                {
                    uniquePalindromes.Add(word);
                }
            }
        }
        return uniquePalindromes.Count;
    }

}
public class Program
{
    public static void Main(string[] args)
    {
        Karakterek.ReadDataFromFile(@"../karsor.txt");
        Szoveg.ReadDataFromFile(@"../szoveg.txt");
        // Line breaks become single spaces here, so the gaps are measured in this joined string
        // and not in the file.
        string fullText = string.Join(" ", Szoveg.fullTextInListOfString);
        int maxDistance = Szoveg.MaxDistanceBetweenArticles(fullText);
        Console.WriteLine($"{maxDistance}");
        Console.WriteLine($"{Szoveg.UniquePalindromes()}");
    }
}
