namespace DalraRo.Dostawy.CQRS
{
    /// <summary>
    /// Marks a query and the result its handler returns.
    /// </summary>
    public interface IQuery<TResult>
    {
    }
}
