namespace Dorrezo.Evlerio.Beo.MutterKindPaket
{
    /// <summary>
    /// A part of a document that knows the document holding it.
    /// </summary>
    public interface IHasBackReference<T>
    {
        T GetBackReference();

        void SetBackReference(T reference);
    }

    /// <summary>
    /// A part of the Mutterpass that knows the Mutterpass holding it.
    /// </summary>
    public interface IHasBackReference : IHasBackReference<MutterpassDocument>
    {
    }
}
