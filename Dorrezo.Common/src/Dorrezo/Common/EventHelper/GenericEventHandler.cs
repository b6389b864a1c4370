namespace Dorrezo.Common.EventHelper
{
    /// <summary>An event handler that receives one typed value.</summary>
    public delegate void GenericEventHandler<T>(T arg);

    /// <summary>An event handler that receives two typed values.</summary>
    public delegate void GenericEventHandler<T1, T2>(T1 arg1, T2 arg2);

    /// <summary>An event handler that receives three typed values.</summary>
    public delegate void GenericEventHandler<T1, T2, T3>(T1 arg1, T2 arg2, T3 arg3);

    /// <summary>An event handler that receives four typed values.</summary>
    public delegate void GenericEventHandler<T1, T2, T3, T4>(T1 arg1, T2 arg2, T3 arg3, T4 arg4);
}
