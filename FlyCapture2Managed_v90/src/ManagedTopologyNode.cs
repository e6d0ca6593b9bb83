using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace FlyCapture2Managed
{
    /// <summary>
    /// Managed class for fly capture 2 topology node
    /// </summary>
    public class ManagedTopologyNode : IDisposable
    {
        /// <summary>
        /// Port type.
        /// </summary>
        public enum PortType
        {
            /// <summary>
            /// The Translate methods convert by plain cast, so these numbers must stay equal to
            /// those of FlyCapture2.TopologyNode.PortType.
            /// </summary>
            NotConnected = 1,
            ConnectedToParent = 2,
            ConnectedToChild = 3
        } ;

        /// <summary>
        /// Node type.
        /// </summary>
        public enum NodeType
        {
            /// <summary>
            /// The same rule as PortType applies: each value must match
            /// FlyCapture2.TopologyNode.NodeType one for one.
            /// </summary>
            Computer = 0,
            Bus = 1,
            Camera = 2,
            Node = 3
        }

        private ManagedMELREMEXGuid m_guid;
        private int m_deviceId;
        private InterfaceType m_interfaceType;
        private NodeType m_nodeType;
        private List<ManagedTopologyNode> m_children;
        private List<PortType> m_ports;

        private void Destroy()
        {
        }

        /// <summary>
        /// Every field is left at its default, so the child and port lists stay null until
        /// assigned.
        /// </summary>
        private ManagedTopologyNode()
        {  
        }

        /// <summary>
        /// Scalar fields are copied, but the child and port lists are the same instances as in
        /// other. A change to either list shows in both nodes.
        /// </summary>
        public ManagedTopologyNode(ManagedTopologyNode other)
        {
            m_guid = other.GetGuid();
            m_deviceId = other.GetDeviceId();
            m_nodeType = other.GetNodeType();
            m_interfaceType = other.GetInterfaceType();

            m_children = other.GetChildren();
            m_ports = other.GetPorts();
        }

        /// <summary>
        /// Get the guid for the node.
        /// </summary>
        /// <returns></returns>
        public ManagedMELREMEXGuid GetGuid()
        {
            return m_guid;
        }

        /// <summary>
        /// Gets the device ID from the node.
        /// </summary>
        /// <returns>The device ID.</returns>
        public int GetDeviceId()
        {
            return m_deviceId;
        }

        /// <summary>
        /// Gets the node type.
        /// </summary>
        /// <returns>The node type.</returns>
        public NodeType GetNodeType()
        {
            return m_nodeType;
        }

        /// <summary>
        /// Gets the interface type.
        /// </summary>
        /// <returns>The interface type.</returns>
        public InterfaceType GetInterfaceType()
        {
            return m_interfaceType;
        }

        /// <summary>
        /// Gets the number of children the node has.
        /// </summary>
        /// <returns>THe number of children the node has.</returns>
        public uint GetNumChildren()
        {
            // List.Count is never negative, so the cast to uint loses nothing.
            return (uint)m_children.Count;
        }

        /// <summary>
        /// Gets the topology child node at the given position.
        /// </summary>
        /// <param name="position">Child node position.</param>
        /// <returns>The child node.</returns>
        public ManagedTopologyNode GetChild(uint position)
        {
            // A position past the last child makes the list indexer throw
            // ArgumentOutOfRangeException. So does one above int.MaxValue, which turns negative in
            // the cast.
            return m_children[(int)position];
        }

        /// <summary>
        /// Gets the number of ports the node has.
        /// </summary>
        /// <returns>The number of ports.</returns>
        public uint GetNumPorts()
        {
            return (uint)m_ports.Count;
        }

        /// <summary>
        /// Gets the port type at the given position.
        /// </summary>
        /// <param name="position">Port number.</param>
        /// <returns>The port type.</returns>
        public PortType GetPortType(uint position)
        {
            // The same bounds rule as GetChild applies, against the port list.
            return m_ports[(int)position];
        }

        /// <summary>
        /// Both directions are plain casts, so an unknown value passes through as an unnamed enum
        /// value rather than failing.
        /// </summary>
        internal static FlyCapture2.TopologyNode.PortType TranslatePortType(PortType portType)
        {
            return (FlyCapture2.TopologyNode.PortType)portType;
        }

        internal static PortType TranslatePortType(FlyCapture2.TopologyNode.PortType portType)
        {
            return (PortType)portType;
        }

        internal static FlyCapture2.TopologyNode.NodeType TranslateNodeType(NodeType nodeType)
        {
            return (FlyCapture2.TopologyNode.NodeType)nodeType;
        }

        internal static NodeType TranslateNodeType(FlyCapture2.TopologyNode.NodeType nodeType)
        {
            return (NodeType)nodeType;
        }

        private List<ManagedTopologyNode> GetChildren()
        {
            return m_children;
        }

        private List<PortType> GetPorts()
        {
            return m_ports;
        }

        /// <summary>
        /// The virtual dispose method.
        /// </summary>
        /// <param name="disposing">true if disposing; false otherwise.</param> 
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // Dispose of all of the managed resources by calling the destructor 
                // of the managed wrapper.
                Destroy();
            }
        }

        /// <summary>
        /// Must be called to dispose and destruct everything - equivalent to the destructor. 
        /// Not calling this will result in memory leaks.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
