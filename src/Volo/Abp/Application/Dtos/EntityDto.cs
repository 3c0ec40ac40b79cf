namespace Volo.Abp.Application.Dtos
{
    /// <summary>
    /// Base class for DTO's related to entities.
    /// </summary>
    /// <typeparam name="TKey">Primary key of the entity</typeparam>
    public abstract class EntityDto<TKey>
    {
        /// <summary>
        /// Id of the entity.
        /// </summary>
        public TKey Id { get; set; }
    }
}
