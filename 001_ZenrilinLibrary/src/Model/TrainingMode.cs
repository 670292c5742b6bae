/*
 * Two training modes, Tournament and FreeTraining, with explicit values zero and one.
 */
namespace Zenrilin.Library.Model
{
    public enum TrainingMode { Tournament = 0, FreeTraining = 1 }
}
