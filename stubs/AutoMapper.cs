// Stand-in for ABP's object mapping packages (Volo.Abp.ObjectMapping, Volo.Abp.AutoMapper), which no
// registry serves, on the served AutoMapper.
using AutoMapper;
using AutoMapper.Internal;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Volo.Abp.AutoMapper;
using Volo.Abp.Modularity;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.ObjectMapping
{
    public interface IObjectMapper
    {
        TDestination Map<TSource, TDestination>(TSource source);

        TDestination Map<TSource, TDestination>(TSource source, TDestination destination);
    }

    /// <summary>
    /// The object mapper of one module (TContext).
    /// </summary>
    public interface IObjectMapper<TContext> : IObjectMapper
    {
    }
}

namespace Volo.Abp.AutoMapper
{
    public class AbpAutoMapperOptions
    {
        public List<Action<IMapperConfigurationExpression>> Configurators { get; } = new();

        public List<Type> ValidatingProfiles { get; } = new();

        /// <summary>
        /// Adds the profiles of TModule's assembly; with validate, a map of theirs with an unmatched
        /// destination member stops the start.
        /// </summary>
        public void AddMaps<TModule>(bool validate = false)
        {
            var assembly = typeof(TModule).Assembly;
            Configurators.Add(configuration => configuration.AddMaps(assembly));
            if (validate)
            {
                ValidatingProfiles.AddRange(assembly.GetTypes().Where(type => type.IsSubclassOf(typeof(Profile))));
            }
        }
    }

    public class AbpAutoMapperModule : AbpModule
    {
        /// <summary>
        /// Only IMapper is registered in this stub; ABP's module also makes a plain IObjectMapper
        /// available through its object-mapping module.
        /// </summary>
        public override void ConfigureServices(ServiceConfigurationContext context)
        {
            context.Services.AddSingleton<IMapper>(serviceProvider =>
            {
                var options = serviceProvider.GetRequiredService<IOptions<AbpAutoMapperOptions>>().Value;
                var configuration = new MapperConfiguration(expression => options.Configurators.ForEach(configure => configure(expression)));
                // Profiles are validated under their type's full name here, while ABP uses each
                // profile's ProfileName, so the two differ for a profile that passes its own name
                // to Profile's constructor.
                options.ValidatingProfiles.ForEach(profile => configuration.Internal().AssertConfigurationIsValid(profile.FullName));
                return configuration.CreateMapper();
            });
        }

        public override void OnApplicationInitialization(ApplicationInitializationContext context)
        {
            context.ServiceProvider.GetRequiredService<IMapper>();
        }
    }

    public class AutoMapperObjectMapper<TContext>(IMapper mapper) : IObjectMapper<TContext>
    {
        public TDestination Map<TSource, TDestination>(TSource source) => mapper.Map<TSource, TDestination>(source);

        public TDestination Map<TSource, TDestination>(TSource source, TDestination destination) => mapper.Map(source, destination);
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class AbpAutoMapperServiceCollectionExtensions
    {
        public static void AddAutoMapperObjectMapper<TContext>(this IServiceCollection services)
        {
            services.AddTransient<IObjectMapper<TContext>, AutoMapperObjectMapper<TContext>>();
        }
    }
}
