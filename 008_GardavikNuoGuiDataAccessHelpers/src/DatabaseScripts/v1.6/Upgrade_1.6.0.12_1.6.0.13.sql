-- No schema change from 1.6.0.12 to 1.6.0.13.
SELECT COUNT(*) FROM Version;
