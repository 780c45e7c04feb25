/*
 * Declares the handler signature for progress notifications carrying ProgressEventArgs.
 */
namespace ElreNex
{
    public delegate void progressChanged(object sender, ProgressEventArgs e);
}
