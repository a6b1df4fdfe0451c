namespace DEngine.Common.GameLogic
{
    public abstract class GameObj
    {
        public int Id;		// Id đối tượng

        /// <summary>
        /// Writes or reads the data held here; subclasses add theirs after it.
        /// </summary>
        public virtual void Serialize(BinSerializer serializer)
        {
            serializer.SerializeEx(ref Id);
        }
    }
}
