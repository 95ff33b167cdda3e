/*
 * Throws queued projectiles one at a time. Execute only arms throwProjectile; Update then spaces
 * the throws DELAY_AMOUNT calls apart until the model is empty.
 */
using IoC;
using Command;
using Models;
using UnityEngine;
using Services;

public class FireProjectileCommand : ICommand
{
    private const int DELAY_AMOUNT = 4;

    private bool throwProjectile;
    private int delay;

	[Inject]
	public IPlayerProjectileFactory playerProjectileFactory
    {
		private get;
		set;
	}

	[Inject]
    public PlayerProjectileModel model
    {
		private get;
		set;
	}

	public void Execute()
    {
        throwProjectile = true;
	}

    public void Update()
    {
        if (delay > 0)
        {
            delay--;
        }

        if (throwProjectile)
        {
            if (!model.ProjectilesEmpty())
            {
                // Because delay resets to 4 after each throw, throws land on calls 1, 5, 9 and so
                // on. An empty model disarms the command and clears delay, so the next Execute
                // throws on its first Update.
                if (delay == 0)
                {
                    Throw();

                    delay = DELAY_AMOUNT;
                }
            }
            else
            {
                throwProjectile = false;
                delay = 0;
            }
        }
    }
	
	private void Throw()
	{
		PlayerProjectile pp = model.GetProjectile();

		playerProjectileFactory.Create(pp);
		
		model.RemoveProjectile(pp);
	}
}
