/*
 * Runs Game frame by frame through xUnit theories and checks the text of the last frame. Each case
 * is a '|'-separated input script. LastFrameShows asserts that a fragment appears and
 * LastFrameLacks that it does not. Each case builds a fresh Game, whose Load clears the static
 * GameObject.all, so objects from one case do not carry into the next.
 */
using System;
using System.IO;
using Xunit;

public class GameTests
{
    // One frame a '|'-separated line; returns what the last one printed.
    static string Play(string frames)
    {
        var output = new StringWriter();
        // Console is redirected, so whatever the scripts print during a frame, such as the
        // AudioSource stub's line, lands in the same writer as the frame's state.
        Console.SetOut(output);
        var game = new Game();
        foreach (var line in frames.Split('|'))
        {
            // Emptying the buffer before each frame leaves only the last frame's printed lines
            // when the loop ends.
            output.GetStringBuilder().Clear();
            output.WriteLine(game.Frame(line));
        }
        return output.ToString();
    }

    [Theory]
    [InlineData("Jump", "MainScene player")]
    [InlineData("right|right|left|", "(0.1, 0.0, 0.0) scale (1.0, 1.0, 1.0) facing left")]
    [InlineData("Pedo|Pedo||Pedo", "Player plays its sound")]
    [InlineData("k", "Credits")]
    [InlineData("k|Jump", "MainScene title")]
    [InlineData("up", "(20.0, -3.0, 0.0) scale (2.0, 2.0, 1.0) facing right camera (20.0, 0.0, -10.0)")]
    [InlineData("right|right Jump||Jump", "says \"Bye\" (Old man)")]
    [InlineData("right|right Jump||Jump||Jump", "says \"Hello\"")]
    [InlineData("left|left Jump", "Funcionó!")]
    public void LastFrameShows(string frames, string expected) => Assert.Contains(expected, Play(frames));

    [Theory]
    [InlineData("Pedo|Pedo", "plays")]
    [InlineData("right|right Jump|left|left Jump", "says")]
    public void LastFrameLacks(string frames, string unexpected) => Assert.DoesNotContain(unexpected, Play(frames));
}
