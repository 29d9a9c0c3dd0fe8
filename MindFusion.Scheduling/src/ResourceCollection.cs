using System;
using System.Collections;

namespace MindFusion.Scheduling
{
    /// <summary>
    /// Represents a collection of resources.
    /// </summary>
    public sealed class ResourceCollection : CollectionBase
    {
        /// <summary>
        /// Appends the specified resource to the end of the collection.
        /// </summary>
        /// <param name = "resource">The resource to add.</param>
        public void Add(Resource resource)
        {
            // Going through List also runs OnInsertComplete, which raises ResourceAdded and
            // Changed.
            List.Add(resource);
        }

        /// <summary>
        /// Inserts the specified resource at the specified position in the collection.
        /// </summary>
        /// <param name = "index">The zero-based index where the resource should be inserted.</param>
        /// <param name = "resource">The resource to add.</param>
        public void Insert(int index, Resource resource)
        {
            List.Insert(index, resource);
        }

        /// <summary>
        /// Removes the specified resource from the collection.
        /// </summary>
        /// <param name="resource">The resource to remove.</param>
        public void Remove(Resource resource)
        {
            // CollectionBase throws ArgumentException when the resource is not in the collection,
            // so Changed is raised only after an actual removal.
            List.Remove(resource);
            
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Removes all resources from the collection.
        /// </summary>
        public void Clear()
        {
            // List.Clear runs OnClearComplete, which raises Changed as well.
            List.Clear();
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Determines whether the specified resource is in the collection.
        /// </summary>
        /// <param name="resource">The resource object to check for membership in the collection.</param>
        /// <returns>true if the resource is found in the collection; otherwise, false.</returns>
        public bool Contains(Resource resource)
        {
            return List.Contains(resource);
        }

        /// <summary>
        /// Determines whether resource with given identifier is in the collection.
        /// </summary>
        /// <param name="resourceId">The unique identifier of the resource.</param>
        /// <returns>true if the resource is found in the collection; otherwise, false.</returns>
        public bool Contains(string resourceId)
        {
            // Compares with ==, so a null id matches resources whose Id is null. Duplicates are
            // allowed, and the first match decides.
            foreach (Resource r in List)
                if (r.Id == resourceId)
                    return true;

            return false;
        }

        /// <summary>
        /// Gets or sets the specified resource in the collection.
        /// </summary>
        public Resource this[int index]
        {
            get { return List[index] as Resource; }
            // Replacing an entry goes through OnSet rather than OnInsertComplete, so ResourceAdded
            // for the new value is raised only here. No event reports the replaced resource.
            set
            {
                List[index] = value;
                OnResourceAdded(new ResourceEventArgs(value));
                
                OnChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets the resource with given identifier.
        /// </summary>
        public Resource this[string id]
        {
            // Returns the first resource with a matching Id, or null when none matches. Callers
            // such as Appointment.LoadFrom skip ids that resolve to null.
            get
            {
                foreach (Resource r in List)
                    if (r.Id == id)
                        return r;

                return null;
            }
        }

        /// <summary>
        /// Occurs when the items in this collection are changed.
        /// </summary>
        public event EventHandler Changed;

        private void OnChanged(EventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }

        /// <summary>
        /// Raised for every addition path, including Insert, Add and index assignment.
        /// </summary>
        internal event EventHandler<ResourceEventArgs> ResourceAdded;
        
        private void OnResourceAdded(ResourceEventArgs e)
        {
            if (ResourceAdded != null)
                ResourceAdded(this, e);
        }

        /// <summary>
        /// Overrides the default implementation.
        /// </summary>
        protected override void OnClearComplete()
        {
            // Handles Clear calls made on the CollectionBase itself or through IList, which bypass
            // the Clear method above.
            base.OnClearComplete();
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Overrides the default implementation.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            // Handles inserts made through IList, so subscribers hear of additions that bypass Add
            // and Insert.
            base.OnInsertComplete(index, value);
            OnResourceAdded(new ResourceEventArgs(value as Resource));
            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Overrides the default implementation.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            OnChanged(EventArgs.Empty);
        }
    }
}
