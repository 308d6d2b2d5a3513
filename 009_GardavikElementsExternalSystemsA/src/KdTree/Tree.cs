namespace Gardavik.Elements.ExternalSystems.AutoCad.KdTree {
	using System.Collections.Generic;
	using Gardavik.Elements.Common;

	/*
	 * A 2-d tree.
	 */
	public class Tree {
		/// <summary>
		/// Number of coordinates every key must have; each public method checks key length against
		/// it.
		/// </summary>
		private int m_K;
		private KdNode m_root;

		public int Count {
			get;
			private set;
		}

		public Tree( int k ) {
			m_K = k;
			m_root = null;
		}

		/// <summary>
		/// A key matching a soft-deleted node revives that node with the new value, and Count goes
		/// up again.
		/// </summary>
		public void insert( double[] key, object value ) {
			if( key.Length != m_K ) {
				throw new KeySizeException();
			}
			else {
				m_root = KdNode.ins( new HPoint( key ), value, m_root, 0, m_K );
				this.Count++;
			}
		}

		public object search( double[] key ) {
			if( key.Length != m_K ) {
				throw new KeySizeException();
			}
			else {
				KdNode kd = KdNode.srch( new HPoint( key ), m_root, m_K );
				return kd != null ? kd.v : null;
			}
		}

		/// <summary>
		/// Deletion only marks the node; Count drops only after a live node with this key was
		/// found.
		/// </summary>
		public void delete( double[] key ) {
			bool deleted = false;
			if( key.Length != m_K ) {
				throw new KeySizeException();
			}
			m_root = KdNode.delete( new HPoint( key ), m_root, 0, m_K, out deleted );
			if( !deleted ) {
				throw new KeyMissingException();
			}
			this.Count--;
		}

		/// <summary>
		/// Throws ArgumentException on an empty tree, since 1 exceeds Count.
		/// </summary>
		public object nearest( double[] key ) {
			object[] nbrs = nearest( key, 1 );
			return nbrs[0];
		}

		public object[] nearest( double[] key, int n ) {
			if( n < 0 || n > this.Count ) {
				throw new System.ArgumentException( "Number of neighbors cannot be negative or greater than number of nodes" );
			}
			if( key.Length != m_K ) {
				throw new KeySizeException();
			}
			object[] neighbors = new object[n];
			NearestNeighborList nnl = new NearestNeighborList( n );

			global::KdTree.HRect hr = global::KdTree.HRect.infiniteHRect( key.Length );
			// No distance bound at the start, so the first candidates found are always kept.
			double max_dist_sqd = double.MaxValue;
			HPoint keyp = new HPoint( key );

			KdNode.nnbr( m_root, keyp, hr, max_dist_sqd, 0, m_K, nnl );

			// Filling from the back reverses the removeHighest order, so index 0 holds the entry
			// removed last, the one with the lowest squared distance.
			for( int i = 0; i < n; ++i ) {
				KdNode kd = (KdNode)nnl.removeHighest();
				neighbors[n - i - 1] = kd.v;
			}

			return neighbors;
		}

		/// <summary>
		/// Both bounds are inclusive and deleted nodes are skipped. If any lowk coordinate is above
		/// its uppk coordinate, nothing matches.
		/// </summary>
		public object[] range( double[] lowk, double[] uppk ) {
			if( lowk.Length != uppk.Length ) {
				throw new KeySizeException();
			}
			else if( lowk.Length != m_K ) {
				throw new KeySizeException();
			}
			List<KdNode> v = new List<KdNode>();
			KdNode.rsearch( new HPoint( lowk ), new HPoint( uppk ), m_root, 0, m_K, v );
			// Results come in traversal order (left, node, right), not sorted by distance.
			object[] result = new object[v.Count];
			for( int i = 0; i < v.Count; ++i ) {
				KdNode n = v[i];
				result[i] = n.v;
			}
			return result;
		}

		public string toString() {
			return m_root.toString( 0 );
		}

		// KdNode ///////////////////////////////////////////////////////
		private class KdNode {
			protected HPoint k;
			public object v;
			protected KdNode left;
			protected KdNode right;
			/// <summary>
			/// Soft-deleted nodes stay in place so the subtrees under them can still be reached.
			/// </summary>
			public bool deleted;

			///////////////////////////////////////
			// constructors
			///////////////////////////////////////

			// constructor is private, to be called by other KdNode functions
			private KdNode( HPoint key, object val ) {
				k = key;
				v = val;
				left = null;
				right = null;
				deleted = false;
			}

			///////////////////////////////////////
			// insertion
			///////////////////////////////////////
			static public KdNode ins( HPoint key, object val, KdNode t, int lev, int K ) {
				// if tree is empty, create a KdNode at the root
				if( t == null ) {
					t = new KdNode( key, val );
				}

				// if the current node equals the key, undelete it or
				// reject the key, since we are not allowing duplicate
				// keys in the tree
				else if( key.equals( t.k ) ) {
					if( t.deleted ) {
						// undelete this node
						t.deleted = false;
						t.v = val;
					}
					else {
						// do not allow duplicates in the tree
						throw new KeyDuplicateException();
					}
				}
				// resume descent in the left or right subtrees if key
				// does not fit in this node
				else if( key.coord[lev] > t.k.coord[lev] ) {
					t.right = ins( key, val, t.right, ( lev + 1 ) % K, K );
				}
				else {
					t.left = ins( key, val, t.left, ( lev + 1 ) % K, K );
				}
				return t;
			}

			///////////////////////////////////////
			// search
			///////////////////////////////////////
			static public KdNode srch( HPoint key, KdNode t, int K ) {
				int lev = 0;

				while( t != null ) {
					// A deleted node with an equal key does not count as a match, and the descent
					// goes on to null.
					if( !t.deleted && key.equals( t.k ) ) {
						return t;
					}
					if( key.coord[lev] > t.k.coord[lev] ) {
						t = t.right;
					}
					else {
						t = t.left;
					}
					lev = ( lev + 1 ) % K;
				}
				return null;
			}

			///////////////////////////////////////
			// deletion
			///////////////////////////////////////
			static public KdNode delete( HPoint key, KdNode t, int lev, int K, out bool deleted ) {
				deleted = false;

				if( t == null ) {
					return null;
				}
				else if( !t.deleted && key.equals( t.k ) ) {
					t.deleted = true;
					deleted = true;
				}
				else if( key.coord[lev] > t.k.coord[lev] ) {
					t.right = delete( key, t.right, ( lev + 1 ) % K, K, out deleted );
				}
				else {
					t.left = delete( key, t.left, ( lev + 1 ) % K, K, out deleted );
				}
				// Only a deleted leaf is unlinked. Since this runs on the way back up, a deleted
				// parent left childless is pruned in the same pass.
				if( t.deleted && t.left == null && t.right == null ) {
					return null;
				}
				else {
					return t;
				}
			}

			///////////////////////////////////////
			// range search in rectangle
			///////////////////////////////////////
			static public void rsearch( HPoint lowk, HPoint uppk, KdNode t, int lev, int K, List<KdNode> v ) {
				if( t == null ) {
					return;
				}
				// The left subtree holds only values at or below the split coordinate, so it can
				// match only when lowk is at or below it.
				if( lowk.coord[lev] <= t.k.coord[lev] ) {
					rsearch( lowk, uppk, t.left, ( lev + 1 ) % K, K, v );
				}
				int j = 0;
				// The empty loop counts the leading coordinates that lie inside [lowk, uppk]; j ==
				// K means all of them do.
				for( ; j < K && lowk.coord[j] <= t.k.coord[j] && uppk.coord[j] >= t.k.coord[j]; j++ ) {
				}
				if( j == K ) {
					if( !t.deleted ) {
						v.Add( t );
					}
				}
				// The right subtree holds only values above the split, so it is searched only when
				// uppk exceeds it.
				if( uppk.coord[lev] > t.k.coord[lev] ) {
					rsearch( lowk, uppk, t.right, ( lev + 1 ) % K, K, v );
				}
			}

			///////////////////////////////////////
			// nearest neighbor search
			// KdTree is a binary tree in which each internal node n stores an
			// orthogonal hyperplane with normal n.api
			// points with coordinate n.api <= n.k.coord[n.api] are stored
			// in the left subtree
			// points with coordinate n.api > n.k.coord[n.api] are stored
			// in the right subtree
			///////////////////////////////////////
			static public void nnbr( KdNode kd, HPoint target, global::KdTree.HRect hr, double max_dist_sqd, int lev, int K, NearestNeighborList nnl ) {
				// 1. if kd is empty then exit.
				if( kd == null ) {
					return;
				}

				// 2. s := split field of kd
				int s = lev % K;

				// 3. pivot := dom-elt field of kd
				HPoint pivot = kd.k;
				double pivot_to_target = HPoint.sqrdist( pivot, target );

				// 4. Cut hr into to sub-hyperrectangles left-hr and right-hr.
				// The cut plane is through pivot and perpendicular to the s
				// dimension.
				global::KdTree.HRect left_hr = hr; // optimize by not cloning
				// left_hr narrows hr in place. After this call only further_hr is read, and it is
				// always a different object from the one passed down, so only one side needs a
				// clone.
				global::KdTree.HRect right_hr = (global::KdTree.HRect)hr.clone();
				left_hr.max.coord[s] = pivot.coord[s];
				right_hr.min.coord[s] = pivot.coord[s];

				// 5. target-in-left := target_s < pivot_s
				bool target_in_left = target.coord[s] < pivot.coord[s];

				KdNode nearer_kd;
				global::KdTree.HRect nearer_hr;
				KdNode further_kd;
				global::KdTree.HRect further_hr;

				// 6. if target-in-left then
				// 6.1. nearer-kd := left field of kd and nearer-hr := left-hr
				// 6.2. further-kd := right field of kd and further-hr := right-hr
				if( target_in_left ) {
					nearer_kd = kd.left;
					nearer_hr = left_hr;
					further_kd = kd.right;
					further_hr = right_hr;
				}

				// 7. if not target-in-left then
				// 7.1. nearer-kd := right field of kd and nearer-hr := right-hr
				// 7.2. further-kd := left field of kd and further-hr := left-hr
				else {
					nearer_kd = kd.right;
					nearer_hr = right_hr;
					further_kd = kd.left;
					further_hr = left_hr;
				}

				// 8. Recursively call Nearest Neighbor with paramters
				// (nearer-kd, target, nearer-hr, max-dist-sqd), storing the
				// results in nearest and dist-sqd
				nnbr( nearer_kd, target, nearer_hr, max_dist_sqd, lev + 1, K, nnl );

				 KdNode nearest = (KdNode)nnl.getHighest();
				 double dist_sqd;
				double max_dist_sqd2;
				// Until the list holds n entries, there is no bound to prune with.
				if( nnl.isCapacityReached() )
				{
					max_dist_sqd2= nnl.getMaxPriority();
				}
				else
				{
					max_dist_sqd2 =  double.MaxValue;
				}

				dist_sqd = max_dist_sqd2;

				// 9. max-dist-sqd := minimum of max-dist-sqd and dist-sqd
				max_dist_sqd = System.Math.Min( max_dist_sqd, dist_sqd );

				// 10. A nearer point could only lie in further-kd if there were some
				// part of further-hr within distance sqrt(max-dist-sqd) of
				// target.  If this is the case then
				if( HPoint.eucdist( further_hr.closest( target ), target ) < System.Math.Sqrt( max_dist_sqd ) ) {
					// 10.1 if (pivot-target)^2 < dist-sqd then
					if( pivot_to_target < dist_sqd ) {
						// 10.1.1 nearest := kd
						// 10.1.2 dist-sqd = (pivot-target)^2
						dist_sqd = pivot_to_target;

						// add to nnl
						if( !kd.deleted ) {
							nnl.insert( kd, dist_sqd );
						}

						// update max_dist_sqd
						if( nnl.isCapacityReached() ) {
							max_dist_sqd = nnl.getMaxPriority();
						}
						else {
							max_dist_sqd = double.MaxValue;
						}
					}

					// 10.3 Recursively call Nearest Neighbor with parameters
					// (further-kd, target, further-hr, max-dist-sqd),
					// storing results in temp-nearest and temp-dist-sqd
					nnbr( further_kd, target, further_hr, max_dist_sqd, lev + 1, K, nnl );
					nearest = (KdNode)nnl.getHighest();
					double temp_dist_sqd = nnl.getMaxPriority();

					// 10.4 if temp-dist-sqd < dist-sqd then
					if( temp_dist_sqd < dist_sqd ) {
						// 10.4.1 nearest := temp-nearest
						// 10.4.2 dist-sqd := temp-dist-sqd
						dist_sqd = temp_dist_sqd;
					}
				}
				else {
					// 11. else
					// 11.1 if (pivot-target)^2 < max-dist-sqd then
					if( pivot_to_target < max_dist_sqd ) {
						// 11.1.2 dist-sqd := (pivot-target)^2
						dist_sqd = pivot_to_target;
					}
				}
			}

			///////////////////////////////////////
			// printing
			///////////////////////////////////////
			public string toString( int depth ) {
				// A trailing "*" marks a soft-deleted node.
				string s = k + "  " + v + ( deleted ? "*" : "" );
				if( left != null ) {
					s = s + "\n" + pad( depth ) + "L " + left.toString( depth + 1 );
				}
				if( right != null ) {
					s = s + "\n" + pad( depth ) + "R " + right.toString( depth + 1 );
				}
				return s;
			}

			private static string pad( int n ) {
				string s = "";
				for( int i = 0; i < n; ++i ) {
					s += " ";
				}
				return s;
			}

			private static void hrcopy( global::KdTree.HRect hr_src, global::KdTree.HRect hr_dst ) {
				hpcopy( hr_src.min, hr_dst.min );
				hpcopy( hr_src.max, hr_dst.max );
			}

			private static void hpcopy( HPoint hp_src, HPoint hp_dst ) {
				for( int i = 0; i < hp_dst.coord.Length; ++i ) {
					hp_dst.coord[i] = hp_src.coord[i];
				}
			}
		} // KdNode
	}
}
