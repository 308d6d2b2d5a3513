-- No schema change from 1.6.0.8 to 1.6.0.9.
SELECT COUNT(*) FROM Version;
