namespace DalraRo.Dostawy.CQRS
{
    /// <summary>
    /// Marks a query handler whatever its query and result.
    /// </summary>
    public interface IHandleQuery
    {
    }

    /// <summary>
    /// The constraint ties the handler's result type to the result the query declares.
    /// </summary>
    public interface IHandleQuery<in TQuery, out TResult> : IHandleQuery
            where TQuery : IQuery<TResult>
    {
        TResult Handle(TQuery query);
    }
}
