namespace Dorrezo.Fxr.Foundation
{
	/// <summary>
	/// This service can be assigned to entity elements allowing them to load and updated data from their original source.
	/// </summary>
	public interface IFormEntityService<TIdentity>
	{
		/// <summary>
		/// Persist updated state.
		/// </summary>
		/// <param name="identity">The identity to select persistent values from</param>
		/// <param name="dataContext">An interface to the current components data that needs to be saved</param>
		/// <returns>A new identity for the element.</returns>
		TIdentity Persist(TIdentity identity, DataContext dataContext, OperationParameters parameters);

		/// <summary>
		/// Deletes the state of the entity for the specified identity.
		/// </summary>
		/// <param name="identity">The identity.</param>
		/// <param name="force">The operation should not allow any veto's once it's initialized</param>
		void Delete(TIdentity identity, bool force);

		/// <summary>
		/// Loads the entity with a specified identity.
		/// </summary>
		/// <param name="identity">The identity.</param>
		/// <returns></returns>
		LoadByIdentityResponse LoadByIdentity(TIdentity identity);
	}
}
