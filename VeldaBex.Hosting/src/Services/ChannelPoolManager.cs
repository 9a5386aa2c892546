/*
 * Static registry of WCF channel pools, keyed by name plus an optional per-session suffix, so each
 * session gets its own pools. Callers ask for a wrapper by name. The first request for a key
 * creates the pool, either from the "channelPools" configuration section or from an explicit
 * address and binding, and later requests wrap that same pool. Handlers on two events supply a
 * session suffix and user credentials. Every change to the dictionary happens under syncObject,
 * and Reset disposes either all pools or only the current session's pools.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.ServiceModel.Channels;

using VeldaBex.Hosting.Configuration;
using VeldaBex.Hosting.Privilege;
using ChannelPoolSettings = VeldaBex.Hosting.Configuration.ChannelPoolSettings;

namespace VeldaBex.Hosting.Services
{
    public static class ChannelPoolManager
    {
        private static bool isInitialized = false;
        /// <summary>
        /// Keys compare case-insensitively, so "Report" and "report" share one pool.
        /// </summary>
        private static Dictionary<string, IChannelPool> pools = new Dictionary<string, IChannelPool>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Set once by InitializeConfiguration. The name-based pool creation reads it, so that path
        /// needs initialization to happen first.
        /// </summary>
        private static ChannelPoolSettingsCollection settingsCollection = null;
        private static object syncObject = new object();

        /// <summary>
        /// The handler receives an empty credential and fills it in. OnAcquireUserCredential then
        /// hands the credential to a new pool.
        /// </summary>
        public static event Action<UserCredential> AcquireUserCredential;
        /// <summary>
        /// Its result is appended to pool names to keep one session's pools apart from another's. A
        /// null or empty result means no suffix.
        /// </summary>
        public static event Func<string> AcquireSessionSuffix;

        /// <summary>
        /// 如果池没有初始化，则初始化。
        /// </summary>
        private static void InitializeConfiguration()
        {
            // Checks the flag once without the lock so later calls stay cheap, then checks again
            // inside the lock so only one thread loads the section.
            if (!isInitialized)
            {
                lock (syncObject)
                {
                    if (!isInitialized)
                    {
                        // 从App.config/Web.config中读取配置
                        ChannelPoolSection section = (ChannelPoolSection)VeldaBex.Configuration.Helper.GetSection("channelPools", typeof(ChannelPoolManager));
                        if (section == null)
                        {
                            // The flag stays false here, so the next call tries to load the
                            // section again.
                            throw new ConfigurationErrorsException("channelPools");
                        }
                        settingsCollection = section.ChannelPools;

                        isInitialized = true;
                    }
                }
            }
        }

        private static UserCredential OnAcquireUserCredential()
        {
            if (AcquireUserCredential != null)
            {
                // A fresh credential is created on each call. A credential is returned only when
                // at least one handler is subscribed.
                UserCredential credential = new UserCredential();
                AcquireUserCredential(credential);
                return credential;
            }
            else
            {
                return null;
            }
        }

        private static string OnAcquireSessionSuffix() 
        {
            return AcquireSessionSuffix != null ? AcquireSessionSuffix() : null;
        }

        public static void Reset()
        {
            string sessionSuffix = OnAcquireSessionSuffix();
            // With no session suffix, every pool is disposed. Otherwise only the pools whose keys
            // end with the suffix are disposed.
            if (string.IsNullOrEmpty(sessionSuffix))
            {
                lock (syncObject)
                {
                    foreach (IChannelPool pool in pools.Values)
                    {
                        pool.Dispose();
                    }
                    pools.Clear();
                }
            }
            else
            {
                lock (syncObject)
                {
                    // Matching keys are gathered first because removing entries while enumerating
                    // the dictionary's keys would throw InvalidOperationException.
                    List<string> deletingKeys = new List<string>();
                    foreach (string key in pools.Keys)
                    {
                        if (key.EndsWith(sessionSuffix))
                        {
                            deletingKeys.Add(key);
                        }
                    }
                    foreach (string key in deletingKeys)
                    {
                        pools[key].Dispose();
                        pools.Remove(key);
                    }
                }

            }
        }

        /// <summary>
        /// Loads the configuration before building the key, because creating a pool by name looks
        /// the name up in settingsCollection.
        /// </summary>
        public static ChannelPoolWrapper<T> GetChannelWrapper<T>(string name) where T : class
        {
            InitializeConfiguration();
            string poolKey = GetChannelPoolKey(name);
            return EnsureChannelPool<T>(poolKey, name);
        }

        /// <summary>
        /// When no pool exists for the key, the result comes from the builder, which receives the
        /// key and the name. The builder runs while the lock is held and is not used once a pool
        /// exists.
        /// </summary>
        public static ChannelPoolWrapper<T> GetChannelWrapper<T>(string name, Func<string,string, ChannelPoolWrapper<T>> builder) where T : class
        {
            string poolKey = GetChannelPoolKey(name);
            lock (syncObject)
            {
                if (!pools.ContainsKey(poolKey))
                {
                    return builder(poolKey, name);
                }
                return GetChannelWrapperInternal<T>(poolKey);
            }
        }

        /// <summary>
        /// The caller chooses the key, and no session suffix is added. The configuration section is
        /// not read on this path.
        /// </summary>
        public static ChannelPoolWrapper<T> GetChannelWrapper<T>(string poolKey, string address, Binding binding, int maxChannels) where T : class
        {
            return EnsureChannelPool<T>(poolKey, address, binding, maxChannels);
        }

        private static ChannelPoolWrapper<T> GetChannelWrapperInternal<T>(string poolKey) where T : class
        {
            // If a pool exists under this key but was created for a different T, the cast gives
            // null and the call throws.
            ChannelPool<T> pooled = pools[poolKey] as ChannelPool<T>;
            if (pooled != null)
            {
                // A new wrapper is created on each call. Every wrapper for a key shares the one
                // pooled instance.
                return new ChannelPoolWrapper<T>(pooled);
            }
            else
            {
                throw new NullReferenceException(SR.ChannelPoolNullExpcetion(poolKey, typeof(T).FullName));
            }
        }

        private static ChannelPoolWrapper<T> EnsureChannelPool<T>(string poolKey, string name) where T : class
        {
            lock (syncObject)
            {
                if (!pools.ContainsKey(poolKey))
                {
                    UserCredential credential = OnAcquireUserCredential();
                    if (!InitializePool<T>(poolKey, name, credential))
                    {
                        // Thrown when the name has no entry in the configuration.
                        throw new NullReferenceException(SR.ChannelPoolNullExpcetion(name, typeof(T).FullName));
                    }
                }
                return GetChannelWrapperInternal<T>(poolKey);
            }
        }

        private static ChannelPoolWrapper<T> EnsureChannelPool<T>(string poolKey, string address, Binding binding, int maxChannels) where T : class
        {
            lock (syncObject)
            {
                if (!pools.ContainsKey(poolKey))
                {
                    // Creates the pool only when it is missing. Later calls with different
                    // address, binding or size values get the existing pool unchanged.
                    InitializePool<T>(poolKey, address, binding, maxChannels);
                }

                return GetChannelWrapperInternal<T>(poolKey);
            }
        }

        private static bool InitializePool<T>(string poolKey, string name, UserCredential credential) where T : class
        {
            ChannelPoolSettings settings = settingsCollection[name];
            if (settings != null)
            {
                // The endpoint configuration name, channel limit and compression flag all come
                // from the configured entry.
                return InitializePool<T>(poolKey, credential, settings.EndpointConfiguration, settings.MaxChannels, settings.Compress);
            }
            else
            {
                return false;
            }
        }

        private static bool InitializePool<T>(string poolKey, UserCredential credential, string endpointConfigurationName, int maxChannels, bool compress) where T : class
        {
            ChannelPool<T> pool = new ChannelPool<T>(endpointConfigurationName, compress);
            // A credential is applied only when one was supplied and it is not empty. Otherwise
            // the pool keeps its defaults.
            if (credential != null && !credential.IsEmpty)
            {
                pool.SetUserCredential(credential);
            }
            pool.MaxChannels = maxChannels;
            // The callers run under syncObject and check the key first, so Add does not meet a
            // duplicate key.
            pools.Add(poolKey, pool);

            return true;
        }

        private static void InitializePool<T>(string poolKey, string address, Binding binding, int maxChannels) where T : class
        {
            ChannelPool<T> pool = new ChannelPool<T>(address, binding);
            pool.MaxChannels = maxChannels;
            pools.Add(poolKey, pool);
        }

        private static string GetChannelPoolKey(string name)
        {
            string suffix = OnAcquireSessionSuffix();
            // For example, name "Report" with suffix "_s1" gives the key "Report_s1". With no
            // suffix, the key is the name.
            return !string.IsNullOrEmpty(suffix) ? name + suffix : name;
        }
    }
}
